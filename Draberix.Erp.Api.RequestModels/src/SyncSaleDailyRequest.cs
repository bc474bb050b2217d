/*
 * Carries one day of sales for a company as totals plus a list of line items. No property has a
 * validation attribute, so every value binds as given. Omitted numbers bind to 0, and an omitted
 * Items stays null. Each item records product identifiers as strings and its quantity and monetary
 * values as doubles.
 */
using System;
using System.Collections.Generic;

namespace Draberix.Erp.Api.RequestModels
{
    public class SyncSaleDailyRequest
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
        /// Inside this class the nested SyncSaleDailyItem hides the empty top-level class of the
        /// same name, so Items holds the nested type with the product fields.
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
