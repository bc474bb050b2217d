/*
 * Creates a payment form for CompanyId inside the group PaymentFormGroupId, with a capped Name,
 * two flags and an optional IntegrationId.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class CreatePaymentFormRequest
    {
        [Required]
        [MaxLength(255)]
        public string Name { get; set; }
        [Required]
        public int CompanyId { get; set; }
        [Required]
        public Guid PaymentFormGroupId { get; set; }
        [Required]
        public bool ShowInPos { get; set; }
        [Required]
        public bool IsActive { get; set; }
        /// <summary>
        /// Unconstrained; may be null.
        /// </summary>
        public string IntegrationId { get; set; }
    }
}
