/*
 * Defines the filter for a report over marketing classifications and products, plus the row type
 * that report yields: each BillingGenderProduct row holds a quantity, money totals and margins for
 * one classification, optionally tied to a product.
 */
using Draberix.Erp.Api.QueryModels;
using System;
using System.Collections.Generic;

namespace Draberix.Erp.Api.RequestModels
{
    public class BillingGenderProductRequest
    {
        public string ExportFormat { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public List<Guid> MarketingClassificationIds { get; set; }
        public int CompanyId { get; set; }
        public string ReportName { get; set; }
        /// <summary>
        /// Skip, Take and Draw are nullable, so paging can be left out entirely.
        /// </summary>
        public int? Skip { get; set; }
        public ReportType ReportType { get; set; }
        public int? Take { get; set; }
        public int? Draw { get; set; }
        public string ExportDate { get; set; }
        /// <summary>
        /// The formatted date strings are set independently of StartDate and EndDate; changing a
        /// DateTime does not update its string.
        /// </summary>
        public string StartDateFormatted { get; set; }
        public string EndDateFormatted { get; set; }
    }

    public class BillingGenderProduct
    {
        public string MarketingClassification { get; set; }
        public Guid MarketingClassificationId { get; set; }
        /// <summary>
        /// ParentId and ProductId are nullable, so a row may have no parent and no product.
        /// </summary>
        public Guid? ParentId { get; set; }
        public Guid? ProductId { get; set; }
        public string ProductBarCode { get; set; }
        public int Level { get; set; }
        public int Index { get; set; }
        public double Quantity { get; set; }
        public double Cost { get; set; }
        public double Sell { get; set; }
        public double Discount { get; set; }
        public double Addition { get; set; }
        public double MarginCont { get; set; }
        public double Margin { get; set; }
        public double MarkDown { get; set; }
        public double Participation { get; set; }
    }
}
