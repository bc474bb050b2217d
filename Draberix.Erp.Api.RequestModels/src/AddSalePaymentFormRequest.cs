/*
 * Carries one payment form entry for a sale: its ids, a non-blank name of at most 255 characters
 * and the addition, discount, change and payment amounts.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class AddSalePaymentFormRequest
    {
        [Required]
        public Guid Id { get; set; }

        [Required]
        public Guid SalePaymentFormId { get; set; }

        [Required]
        public Guid PaymentFormId { get; set; }

        [Required]
        [MaxLength(255)]
        public string Name { get; set; }

        /// <summary>
        /// These four amounts are non-nullable doubles, so an unset one arrives as 0.
        /// </summary>
        [Required]
        public double AdditionValue { get; set; }

        [Required]
        public double DiscountValue { get; set; }

        [Required]
        public double ChangeValue { get; set; }

        [Required]
        public double Value { get; set; }
    }
}
