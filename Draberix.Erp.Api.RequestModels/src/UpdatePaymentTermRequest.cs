/*
 * Updates payment term Id with a non-blank Name capped at 255 characters, CompanyId, IsActive and
 * an optional IntegrationId.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class UpdatePaymentTermRequest
    {
        [Required]
        public Guid Id { get; set; }
        [Required]
        [MaxLength(255)]
        public string Name { get; set; }
        [Required]
        public int CompanyId { get; set; }
        [Required]
        public bool IsActive { get; set; }
        public string IntegrationId { get; set; }
    }
}
