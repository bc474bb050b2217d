/*
 * Holds a cashier balancing result: money totals for one movement and closing date, broken down by
 * payment form.
 */
using System;
using System.Collections.Generic;

namespace Draberix.Erp.Api.RequestModels
{
    public class CashierBalancingResponse
    {
        public DateTime MovementDate { get; set; }
        public DateTime ClosingDate { get; set; }
        public double SalesTotalValue { get; set; }
        public double OrderTotalValue { get; set; }
        public double CashSupplyTotalValue { get; set; }
        public double CellphoneRechargeTotalValue { get; set; }
        public double CashWithdrawalTotalValue { get; set; }
        public double TotalValue { get; set; }
        public IEnumerable<PaymentFormResponse> PaymentForms { get; set; }
    }

    /// <summary>
    /// Each payment form line carries both an int Id and the form's Guid, along with the reported,
    /// registered and difference values as doubles.
    /// </summary>
    public class PaymentFormResponse
    {
        public int Id { get; set; }
        public string PaymentFormName { get; set; }
        public Guid PaymentFormId { get; set; }
        public double ReportedValue { get; set; }
        public double RegisteredValue { get; set; }
        public double DifferenceValue { get; set; }
    }
}
