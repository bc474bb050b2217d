/*
 * Input for updating a delivery order by Id. It carries the order's money totals, payment form and
 * status, plus a copy of the customer's details.
 */
using System;

using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Api.RequestModels
{
    public class UpdateDeliveryOrderRequest

    { 
        [Required]
        public Guid Id { get; set; }
        [Required]
        public int CompanyId { get; set; }
        public string IntegrationCode { get; set; }
        public string AuthorizationCode { get; set; }
        /// <summary>
        /// These amounts are plain doubles with no range check. The attributes never check
        /// TotalValue against its parts or ChangeValue against PaidValue.
        /// </summary>
        [Required]
        public double BuyValue { get; set; }
        [Required]
        public double DiscountValue { get; set; }
        [Required]
        public double AdditionValue { get; set; }
        [Required]
        public double DeliveryFee { get; set; }
        [Required]
        public double TotalValue { get; set; }
        [Required]
        public double PaidValue { get; set; }
        [Required]
        public double ChangeValue { get; set; }
        [Required]
        public bool IsDelivery { get; set; }
        /// <summary>
        /// Optional free text; null passes.
        /// </summary>
        public string StatusCode { get; set; }
        [Required]
        public string PaymentFormName { get; set; }
        /// <summary>
        /// Only the length is checked, so null passes. CustomerEmail, CustomerPhone and
        /// CustomerFullAddress have no attribute at all.
        /// </summary>
        [MaxLength(100)]
        public string CustomerName { get; set; }
        [MaxLength(30)]
        public string CustomerCpf { get; set; }
        public string CustomerEmail { get; set; }
        public string CustomerPhone { get; set; }
        public string CustomerFullAddress { get; set; }
        /// <summary>
        /// Both coordinates stay null when no position is given, and neither has a range check.
        /// </summary>
        public double? CustomerLatitude { get; set; }
        public double? CustomerLongitude { get; set; }
    }
}
