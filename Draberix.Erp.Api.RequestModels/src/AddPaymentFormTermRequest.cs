/*
 * Links Id to PaymentTermId; PaymentFormTermId has no Required attribute and stays Guid.Empty when
 * it is not supplied.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class AddPaymentFormTermRequest
    {
        [Required]
        public Guid Id { get; set; }
        public Guid PaymentFormTermId { get; set; }
        [Required]
        public Guid PaymentTermId { get; set; }
    }
}
