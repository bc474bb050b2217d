/*
 * Describes one product line of a delivery order. It copies the product's barcode, name and unit
 * acronym alongside quantity and money values.
 */
using System;

using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class AddDeliveryOrderItemRequest

    {
        [Required]
        public Guid Id { get; set; }
        [Required]
        public Guid DeliveryOrderItemId { get; set; }
        [Required]
        public Guid ProductId { get; set; }
        [Required]
        [MaxLength(50)]
        public string ProductBarcode { get; set; }
        [Required]
        [MaxLength(255)]
        public string ProductName { get; set; }
        [Required]
        [MaxLength(10)]
        public string ProductUnitAcronym { get; set; }
        [Required]
        public Guid MarketingClassificationId { get; set; }
        /// <summary>
        /// These are plain doubles with no range attribute, so zero and negative amounts pass.
        /// Nothing here checks that TotalValue agrees with Quantity, SellValue, AdditionValue and
        /// DiscountValue.
        /// </summary>
        [Required]
        public double Quantity { get; set; }
        /// <summary>
        /// Nullable, so unlike the other amounts it can be left as null.
        /// </summary>
        public double? CostValue { get; set; }
        [Required]
        public double SellValue { get; set; }
        [Required]
        public double AdditionValue { get; set; }
        [Required]
        public double DiscountValue { get; set; }
        [Required]
        public double TotalValue { get; set; }
        /// <summary>
        /// Free text with no length limit; null passes.
        /// </summary>
        public string Observation { get; set; }
    }
}
