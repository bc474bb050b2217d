/*
 * Daily sales record for one company and movement date. It holds header totals, the line items and
 * payment forms as nested lists, and the ids of the sales it covers. Every total is a stored
 * value: nothing here sums Items or PaymentForms, so whatever builds the document decides whether
 * the header and the lines agree. The collections stay null if the stored document lacks them.
 */
using MongoDB.Bson.Serialization.Attributes;
using System;
using System.Collections.Generic;
using Draberix.Erp.Core.Queries;

namespace Draberix.Erp.Api.QueryModels
{
    public class SaleDailyQueryModel
    {
        public Guid Id { get; set; }

        public int CompanyId { get; set; }

        public DateTime MovementDate { get; set; }

        public Guid MovementTypeId { get; set; }

        public double BuyValue { get; set; }

        public double DiscountValue { get; set; }

        public double AdditionValue { get; set; }

        public double TotalValue { get; set; }

        public double TotalOrderValue { get; set; }

        public int TotalTickets { get; set; }

        public int HeadCount { get; set; }

        public double PaidValue { get; set; }

        public double ChangeValue { get; set; }

        public bool IsSyncSale { get; set; }

        public IEnumerable<SaleDailyItem> Items { get; set; }

        public IEnumerable<SaleDailyPaymentForm> PaymentForms { get; set; }

        /// <summary>
        /// Kept separately from the totals above, and this class does not check that the two match.
        /// </summary>
        public IEnumerable<Guid> SaleIds { get; set; }

        public class SaleDailyItem
        {
            public Guid Id { get; set; }

            /// <summary>
            /// Nullable, unlike most ids here, so an item may carry a barcode and name without a
            /// linked product.
            /// </summary>
            public Guid? ProductId { get; set; }

            public string ProductBarcode { get; set; }

            public string ProductName { get; set; }

            public Guid? MarketingClassificationId { get; set; }

            public string ProductUnitAcronym { get; set; }

            public string NcmCode { get; set; }

            public Guid? OwnerProductId { get; set; }

            public double Quantity { get; set; }

            /// <summary>
            /// Nullable, so a missing cost stays distinct from a cost of zero, unlike the other
            /// item values.
            /// </summary>
            public double? CostValue { get; set; }

            public double SellValue { get; set; }

            public double AdditionValue { get; set; }

            public double DiscountValue { get; set; }

            public double TotalValue { get; set; }
        }

        public class SaleDailyPaymentForm
        {
            public Guid Id { get; set; }

            public Guid PaymentFormId { get; set; }

            public string PaymentFormName { get; set; }

            public double AdditionValue { get; set; }

            public double DiscountValue { get; set; }

            public double ChangeValue { get; set; }

            public double TotalValue { get; set; }
        }
    }
}
