/*
 * Pairs an Id with an NfeIntegrationId; both are non-nullable Guids marked [Required].
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class SetNfeIntegrationIdRequest
    {
        [Required]
        public Guid Id { get; set; }
        [Required]
        public Guid NfeIntegrationId { get; set; }
    }
}
