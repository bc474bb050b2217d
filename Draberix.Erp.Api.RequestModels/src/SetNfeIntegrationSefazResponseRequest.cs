/*
 * Pairs an Id with a SefazResponse string, which [Required] keeps non-null and non-blank.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class SetNfeIntegrationSefazResponseRequest
    {
        [Required]
        public Guid Id { get; set; }
        [Required]
        public string? SefazResponse { get; set; }
    }
}
