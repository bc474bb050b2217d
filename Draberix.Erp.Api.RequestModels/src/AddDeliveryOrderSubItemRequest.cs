/*
 * Describes a sub-item tied to a delivery order item through DeliveryOrderItemId, with its own
 * product copy and amounts.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class AddDeliveryOrderSubItemRequest
    {
        [Required]
        public Guid Id { get; set; }
        [Required]
        public Guid DeliveryOrderSubItemId { get; set; }
        /// <summary>
        /// Links this sub-item to its parent item. Guid.Empty still satisfies [Required], because a
        /// Guid is never null.
        /// </summary>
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
        /// <summary>
        /// There is no range check, so zero or negative values pass.
        /// </summary>
        [Required]
        public double Quantity { get; set; }
        [Required]
        public double SellValue { get; set; }
        [Required]
        public double TotalValue { get; set; }
    }
}
