/*
 * Stores one cashier balancing record: the cash movement totals for an opening and point of sale,
 * plus per payment form registered and reported values. BsonIgnoreExtraElements makes the MongoDB
 * driver skip stored elements that have no matching property here, instead of failing the read.
 */
namespace Draberix.Erp.Api.QueryModels
{
    using Draberix.Erp.Core.Queries;
    using MongoDB.Bson.Serialization.Attributes;
    using System;
    using System.Collections.Generic;

    [BsonIgnoreExtraElements]
    public class CashierBalancingQueryModel : IQueryModel
    {
        public Guid Id { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastModifiedOn { get; set; }
        public string LastModifiedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public string IntegrationId { get; set; }
        public int CompanyId { get; set; }
        public string CompanyName { get; set; }

        public string Name { get; set; }
        /// <summary>
        /// These ids are nullable and stay null when absent, while PdvSimplifiedId is a plain int
        /// and reads as 0.
        /// </summary>
        public Guid? CashierOpeningId { get; set; }
        public Guid? PointOfSaleId { get; set; }
        public int PdvSimplifiedId { get; set; }
        public Guid? OperatorId { get; set; }
        /// <summary>
        /// Non-nullable, so a document without these dates deserializes them as DateTime.MinValue.
        /// </summary>
        public DateTime MovementDate { get; set; }
        public DateTime ClosingDate { get; set; }

        public double SalesTotalValue { get; set; }
        public double OrderTotalValue { get; set; }
        public double CashOpeningValue { get; set; }
        public double CashSupplyTotalValue { get; set; }
        public double CashWithdrawalTotalValue { get; set; }
        public double CellphoneRechargeTotalValue { get; set; }

        /// <summary>
        /// Null, not empty, when the stored document has no payment forms element.
        /// </summary>
        public IEnumerable<CashierBalancingPaymentForm> PaymentForms { get; set; }

        public class CashierBalancingPaymentForm
        {
            public Guid Id { get; set; }

            public Guid PaymentFormId { get; set; }
            public string PaymentFormName { get; set; }
            /// <summary>
            /// No difference between the two values is stored. A reader comparing them computes it,
            /// for example 150.0 registered minus 140.0 reported gives 10.0.
            /// </summary>
            public double RegisteredValue { get; set; }
            public double ReportedValue { get; set; }
        }
    }
}
