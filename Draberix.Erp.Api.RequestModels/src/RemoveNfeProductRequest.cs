/*
 * Carries the Id and NfeProductId Guids, the same pair that opens AddNfeProductRequest.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class RemoveNfeProductRequest
    {
        [Required]
        public Guid Id { get; set; }

        [Required]
        public Guid NfeProductId { get; set; }
    }
}
