/*
 * Describes one sale item to add: ids, product references, quantity and money values, a
 * cancellation flag and two dates. Required strings fail when null, empty or whitespace, and the
 * 255 limits count characters.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class AddSaleItemRequest
    {
        [Required]
        public Guid Id { get; set; }

        [Required]
        public Guid SaleItemId { get; set; }

        [Required]
        [MaxLength(255)]
        public string Name { get; set; }

        public Guid? ProductId { get; set; }

        [Required]
        [MaxLength(255)]
        public string ProductBarCode { get; set; }

        public Guid? MarketingClassificationId { get; set; }

        public Guid? OwnerProductId { get; set; }

        public Guid? OrderCheckHistoryId { get; set; }

        /// <summary>
        /// Quantity and the value fields below are non-nullable doubles, so [Required] never fails
        /// on them and an unset one stays 0.
        /// </summary>
        [Required]
        public double Quantity { get; set; }

        public double? CostValue { get; set; }

        [Required]
        public double SellValue { get; set; }

        [Required]
        public double AdditionValue { get; set; }

        [Required]
        public double DiscountValue { get; set; }

        [Required]
        public double TotalValue { get; set; }

        [Required]
        public bool IsCancelled { get; set; }

        [Required]
        public DateTime EmissionDate { get; set; }

        [Required]
        public DateTime MovementDate { get; set; }

        /// <summary>
        /// ProductName, ProductUnitAcronym and ProductGoalName are optional: MaxLength lets null
        /// through and checks length only when a string is present.
        /// </summary>
        [MaxLength(255)]
        public string ProductName { get; set; }

        [MaxLength(255)]
        public string ProductUnitAcronym { get; set; }

        [MaxLength(255)]
        public string ProductGoalName { get; set; }

        /// <summary>
        /// NcmCode is optional and has no length limit.
        /// </summary>
        public string NcmCode { get; set; }
    }
}
