/*
 * Names the PaymentFormTermId to remove from record Id; both are Required, yet Guid.Empty passes.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class RemovePaymentFormTermRequest
    {
        [Required]
        public Guid Id { get; set; }
        [Required]
        public Guid PaymentFormTermId { get; set; }
    }
}
