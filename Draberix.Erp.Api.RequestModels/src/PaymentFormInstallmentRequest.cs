/*
 * One installment of a payment form with DueDay, Number and Value; [Required] on these value types
 * still lets 0 through.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class PaymentFormInstallmentRequest
    {
        public Guid Id { get; set; }

        [Required]
        public int DueDay { get; set; }

        [Required]
        public int Number { get; set; }

        [Required]
        public double Value { get; set; }
    }
}
