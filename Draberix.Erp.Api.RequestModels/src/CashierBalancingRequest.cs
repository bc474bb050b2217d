/*
 * Groups three cashier balancing shapes: a report filter with export settings, a single-day
 * movement query, and a complete result row that adds an id, company name and simplified POS id to
 * the totals CashierBalancingResponse carries, each with its list of payment forms.
 */
using Draberix.Erp.Api.QueryModels;
using System;
using System.Collections.Generic;

namespace Draberix.Erp.Api.RequestModels
{
    public class CashierBalancingRequest
    {
        public string ExportFormat { get; set; }
        public DateTime StartDate { get; set; }
        /// <summary>
        /// EndDate and CompanyId are nullable, unlike StartDate, so a request may omit them.
        /// </summary>
        public DateTime? EndDate { get; set; }
        public string ReportName { get; set; }
        public int? CompanyId { get; set; }
        public int UtcOffset { get; set; }
        public string ExportDate { get; set; }
        public string StartDateFormatted { get; set; }
        public string EndDateFormatted { get; set; }
    }

    public class CashierBalancingMovementRequest
    {
        public DateTime MovementDate { get; set; }
        public int? CompanyId { get; set; }
    }

    /// <summary>
    /// Declares its totals separately instead of inheriting CashierBalancingResponse, so a field
    /// added to one must be added to the other by hand.
    /// </summary>
    public class CashierBalancingCompleteResponse
    {
        public int Id { get; set; }
        public DateTime MovementDate { get; set; }
        public DateTime ClosingDate { get; set; }
        public double SalesTotalValue { get; set; }
        public double OrderTotalValue { get; set; }
        public double CashSupplyTotalValue { get; set; }
        public double CellphoneRechargeTotalValue { get; set; }
        public double CashWithdrawalTotalValue { get; set; }
        public double TotalValue { get; set; }
        public string CompanyName { get; set; }
        public int PdvSimplifiedId { get; set; }
        public IEnumerable<PaymentFormResponse> PaymentForms { get; set; }
    }
}
