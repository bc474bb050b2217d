/*
 * Per-company, per-date record holding several double values for the same day together with an
 * IsValid flag. IsValid is stored, not computed here, and this class never compares the values
 * against each other.
 */
using MongoDB.Bson.Serialization.Attributes;
using System;
using Draberix.Erp.Core.Queries;

namespace Draberix.Erp.Api.QueryModels
{
    public class SyncAuditQueryModel
    {
        public Guid Id { get; set; }

        public int CompanyId { get; set; }

        public string CompanyName { get; set; }

        public DateTime Date { get; set; }

        public double SyncValue { get; set; }

        public double DashboardValue { get; set; }

        public double ReportValue { get; set; }

        public double PaymentFormsValue { get; set; }

        public double SyncCashierBalancingValue { get; set; }

        public double CashierBalancingTotalValue { get; set; }

        public double CashierBalancingPaymentFormsValue { get; set; }

        public bool IsValid { get; set; }
    }
}
