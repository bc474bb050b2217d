/*
 * Updates payment form Id with a capped Name, CompanyId, two flags and an optional IntegrationId;
 * unlike the create request, it carries no PaymentFormGroupId.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class UpdatePaymentFormRequest
    {
        [Required]
        public Guid Id { get; set; }
        [Required]
        [MaxLength(255)]
        public string Name { get; set; }
        [Required]
        public int CompanyId { get; set; }
        [Required]
        public bool ShowInPos { get; set; }
        [Required]
        public bool IsActive { get; set; }
        public string IntegrationId { get; set; }
    }
}
