/*
 * Daily sales record with the same header totals as SaleDailyQueryModel, but with a slimmer item
 * list and no payment forms, sale ids or movement type. Its items identify products by barcode,
 * name and MarketingClassificationCode strings rather than by Guid ids. CostValue is a plain
 * double here, so a missing cost reads as 0 rather than null.
 */
using MongoDB.Bson.Serialization.Attributes;
using System;
using System.Collections.Generic;
using Draberix.Erp.Core.Queries;

namespace Draberix.Erp.Api.QueryModels
{
    public class SyncSaleDailyQueryModel
    {
        public Guid Id { get; set; }

        public int CompanyId { get; set; }

        public DateTime MovementDate { get; set; }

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

        /// <summary>
        /// Null when the stored document has no Items element, so check for null before iterating.
        /// </summary>
        public IEnumerable<SyncSaleDailyItem> Items { get; set; }

        public class SyncSaleDailyItem
        {
            public Guid Id { get; set; }

            public string ProductBarcode { get; set; }

            public string ProductName { get; set; }

            public string MarketingClassificationCode { get; set; }

            public string ProductUnitAcronym { get; set; }

            public string NcmCode { get; set; }

            public double Quantity { get; set; }

            public double CostValue { get; set; }

            public double SellValue { get; set; }

            public double AdditionValue { get; set; }

            public double DiscountValue { get; set; }

            public double TotalValue { get; set; }
        }
    }
}
