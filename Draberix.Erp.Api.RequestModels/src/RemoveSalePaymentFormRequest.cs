/*
 * Identifies the payment form entry to remove by Id and SalePaymentFormId; unset Guids arrive as
 * Guid.Empty.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class RemoveSalePaymentFormRequest
    {
        [Required]
        public Guid Id { get; set; }

        [Required]
        public Guid SalePaymentFormId { get; set; }
    }
}
