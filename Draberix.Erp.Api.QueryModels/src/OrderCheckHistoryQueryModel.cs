/*
 * Describes how one order check is read back from MongoDB. It holds header values such as codes,
 * table number, status, monetary amounts, counts and dates, and it carries two nested lists:
 * payment forms, and items that may each have transfer details. The class has no logic, so every
 * total, date and status is stored exactly as read, and nothing computes one value from another.
 * BsonIgnoreExtraElements is placed on the outer class and on each nested class, so stored
 * documents and sub-documents can hold fields that have no matching property here.
 */
using Draberix.Erp.Core.Queries;
using MongoDB.Bson.Serialization.Attributes;
using System;
using System.Collections.Generic;

namespace Draberix.Erp.Api.QueryModels
{
    [BsonIgnoreExtraElements]
    public class OrderCheckHistoryQueryModel : IQueryModel
    {
        public Guid Id { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastModifiedOn { get; set; }
        public string LastModifiedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public string IntegrationId { get; set; }
        public int CompanyId { get; set; }
        public string CompanyName { get; set; }
        public Guid PointOfSaleId { get; set; }
        public int OrderCheckCode { get; set; }
        /// <summary>
        /// This is null when the stored document has no table number. Code that reads it has to
        /// handle the missing case and not assume a value of zero.
        /// </summary>
        public int? TableNumber { get; set; }
        public string Status { get; set; }
        /// <summary>
        /// These amounts are binary doubles. Adding them up can produce small rounding differences,
        /// and nothing here checks that TotalValue matches the other amounts.
        /// </summary>
        public double LimitValue { get; set; }
        public double CouvertValue { get; set; }
        public double ConsumptionValue { get; set; }
        public double TotalValue { get; set; }
        public int HeadCount { get; set; }
        /// <summary>
        /// The duration is kept as text and is never parsed. A consumer that needs arithmetic on it
        /// has to parse the string itself.
        /// </summary>
        public string TimeOfStay { get; set; }
        public bool LimitReleased { get; set; }
        public DateTime MovementDate { get; set; }
        public DateTime OrderCheckOpeningDate { get; set; }
        /// <summary>
        /// This stays null until a closing date is stored. A null here can be used to tell an open
        /// check from a closed one.
        /// </summary>
        public DateTime? OrderCheckClosingDate { get; set; }
        public DateTime? LastItemTime { get; set; }
        public string CancellationJustification { get; set; }
        public DateTime? CancellationDate { get; set; }
        public bool IsGroupCheck { get; set; }
        public bool IsBlocked { get; set; }
        /// <summary>
        /// Both lists are null when their element is missing from the stored document. They are not
        /// empty sequences in that case, so check for null before enumerating.
        /// </summary>
        public IEnumerable<OrderCheckHistoryPaymentForm> PaymentForms { get; set; }
        public IEnumerable<OrderCheckHistoryItem> Items { get; set; }

        [BsonIgnoreExtraElements]
        public class OrderCheckHistoryPaymentForm
        {
            public Guid Id { get; set; }
            /// <summary>
            /// This back-reference to the check is nullable. An entry can therefore exist without
            /// pointing to its parent.
            /// </summary>
            public Guid? OrderCheckId { get; set; }
            public Guid PaymentFormId { get; set; }
            public string PaymentFormName { get; set; }
            public string PaymentFormGroupName { get; set; }
            public double TotalValue { get; set; }
            public double ChangeValue { get; set; }
            public double DiscountValue { get; set; }
            public double AdditionValue { get; set; }
            public DateTime OrderCheckPaymentDate { get; set; }
        }

        [BsonIgnoreExtraElements]
        public class OrderCheckHistoryItem
        {
            public Guid Id { get; set; }
            public Guid ProductId { get; set; }
            public string ProductBarcode { get; set; }
            public Guid MarketingClassificationId { get; set; }
            /// <summary>
            /// OwnerProductId is optional and is null for an item whose document has no such field.
            /// </summary>
            public Guid? OwnerProductId { get; set; }
            public double Quantity { get; set; }
            public double SellValue { get; set; }
            public double AdditionValue { get; set; }
            public double DiscountValue { get; set; }
            public double TotalValue { get; set; }
            public string ProductName { get; set; }
            public DateTime OrderCheckItemDate { get; set; }
            public bool IsCancelled { get; set; }
            public string CancellationJustification { get; set; }
            public DateTime? CancellationDate { get; set; }
            public string Observation { get; set; }
            public Guid? SellerCode { get; set; }
            public string SellerLogin { get; set; }
            public bool IsCombo { get; set; }
            public int? ComboId { get; set; }
            public string ComboName { get; set; }
            public Guid? OrderCheckId { get; set; }
            public string ClientName { get; set; }
            /// <summary>
            /// This is null unless the stored item has a transfer sub-document.
            /// </summary>
            public OrderCheckHistoryItemTransferInfo TransferInfo { get; set; }
        }

        [BsonIgnoreExtraElements]
        public class OrderCheckHistoryItemTransferInfo
        {
            public Guid Id { get; set; }
            /// <summary>
            /// The origin and destination codes are ints, just like OrderCheckCode. That lets them
            /// be compared directly with a check's code.
            /// </summary>
            public int OrderCheckOriginCode { get; set; }
            public int OrderCheckDestinyCode { get; set; }
            public DateTime OrderCheckItemDate { get; set; }
            public Guid CollaboratorId { get; set; }
        }
    }
}
