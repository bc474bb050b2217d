/*
 * Describes one delivery order: its monetary totals, payment and status, customer contact and
 * location, and item lines that can each hold sub-items. Every total is stored as given, and no
 * value here is computed from another.
 */
namespace Draberix.Erp.Api.QueryModels
{
    using Draberix.Erp.Core.Queries;
    using MongoDB.Bson.Serialization.Attributes;
    using System;
    using System.Collections.Generic;

    [BsonIgnoreExtraElements]
    public class DeliveryOrderQueryModel : IQueryModel
    {
        /// <summary>
        /// This class and DeliveryOrderSubItem lack BsonIgnoreExtraElements, so unknown elements
        /// inside stored items or sub-items make deserialization throw.
        /// </summary>
        public class DeliveryOrderItem
        {
            public Guid Id { get; set; }
            public Guid ProductId { get; set; }
            public string ProductBarcode { get; set; }
            public string ProductName { get; set; }
            public string ProductUnitAcronym { get; set; }

            public Guid MarketingClassificationId { get; set; }

            public double Quantity { get; set; }
            /// <summary>
            /// CostValue is nullable while SellValue is not. A missing cost stays null, and a
            /// missing sell value reads as 0.
            /// </summary>
            public double? CostValue { get; set; }
            public double SellValue { get; set; }
            public double AdditionValue { get; set; }
            public double DiscountValue { get; set; }
            /// <summary>
            /// Stored, not computed. This type does not check it against Quantity, SellValue,
            /// AdditionValue or DiscountValue.
            /// </summary>
            public double TotalValue { get; set; }

            public string Observation { get; set; }

            /// <summary>
            /// Null, not empty, when an item has no stored sub-items.
            /// </summary>
            public IEnumerable<DeliveryOrderSubItem> SubItems { get; set; }
        }

        /// <summary>
        /// Sub-items carry only quantity, price and total, with no addition, discount, cost or unit
        /// fields.
        /// </summary>
        public class DeliveryOrderSubItem
        {
            public Guid Id { get; set; }
            public Guid ProductId { get; set; }
            public string ProductBarcode { get; set; }
            public string ProductName { get; set; }

            public double Quantity { get; set; }
            public double SellValue { get; set; }
            public double TotalValue { get; set; }
        }

        public Guid Id { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastModifiedOn { get; set; }
        public string LastModifiedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public string IntegrationId { get; set; }
        public int CompanyId { get; set; }
        public string CompanyName { get; set; }

        public string IntegrationCode { get; set; }
        public string AuthorizationCode { get; set; }
        public double BuyValue { get; set; }
        public double DiscountValue { get; set; }
        public double AdditionValue { get; set; }
        /// <summary>
        /// Stored whether or not IsDelivery is set. This type does not zero it for pickup orders.
        /// </summary>
        public double DeliveryFee { get; set; }
        public double TotalValue { get; set; }
        /// <summary>
        /// PaidValue and ChangeValue are both stored. ChangeValue is not derived here from
        /// PaidValue and TotalValue.
        /// </summary>
        public double PaidValue { get; set; }
        public double ChangeValue { get; set; }
        public bool IsDelivery { get; set; }
        /// <summary>
        /// A free string rather than an enum, so any text is accepted as a status.
        /// </summary>
        public string StatusCode { get; set; }
        public string PaymentFormName { get; set; }

        public string CustomerName { get; set; }
        public string CustomerCpf { get; set; }
        public string CustomerEmail { get; set; }
        public string CustomerPhone { get; set; }
        /// <summary>
        /// One combined address string. The separate coordinates below are nullable and stay null
        /// when not known.
        /// </summary>
        public string CustomerFullAddress { get; set; }
        public double? CustomerLatitude { get; set; }
        public double? CustomerLongitude { get; set; }

        /// <summary>
        /// Null, not empty, when the stored order has no items element.
        /// </summary>
        public IEnumerable<DeliveryOrderItem> Items { get; set; }
    }
}
