/*
 * Carries the filters for a sales-by-payment-form query: a company, a date range, an export
 * format, an ordering value and optional narrowing by field, payment form group or payment form.
 */
using System;

namespace Draberix.Erp.Api.RequestModels
{
    public class SalesByPaymentFormRequest
    {
        public string ExportFormat { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public int CompanyId { get; set; }
        public string ExportDate { get; set; }
        /// <summary>
        /// Dates appear both as DateTime values and as preformatted strings, and nothing here keeps
        /// the two in step.
        /// </summary>
        public string StartDateFormatted { get; set; }
        public string EndDateFormatted { get; set; }
        public int Order { get; set; }
        public string FilterByField { get; set; }
        public Guid? FilterByPaymentFormGroup { get; set; }
        public Guid? FilterByPaymentForm { get; set; }
    }
}
