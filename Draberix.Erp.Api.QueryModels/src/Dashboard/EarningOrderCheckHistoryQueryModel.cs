/*
 * Per-company, per-date record of order-check figures: a value and head count for opened checks,
 * another pair for closed ones, a summary pair with a medium-ticket figure, and a count of opened
 * checks. Every figure is stored, and none is computed from the others here.
 */
using MongoDB.Bson.Serialization.Attributes;
using System;

namespace Draberix.Erp.Api.QueryModels.Dashboard
{
    public class EarningOrderCheckHistoryQueryModel
    {
        public Guid Id { get; set; }

        public int CompanyId { get; set; }

        public DateTime Date { get; set; }

        public double OrderCheckOpenedTotalValue { get; set; }

        public int OrderCheckOpenedHeadCount { get; set; }

        public double OrderCheckClosedTotalValue { get; set; }

        public int OrderCheckClosedHeadCount { get; set; }

        public double SummaryTotalValue { get; set; }

        public int SummaryHeadCount { get; set; }

        public double SummaryMediumTicket { get; set; }

        public int OrderCheckOpenedCount { get; set; }
    }
}
