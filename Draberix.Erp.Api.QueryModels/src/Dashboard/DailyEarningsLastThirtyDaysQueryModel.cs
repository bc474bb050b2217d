/*
 * Per-company dashboard document holding a list of daily entries. Each entry has a date, earnings
 * totals, a sale count and three prediction figures. All members are plain settable properties
 * with no logic.
 */
using MongoDB.Bson.Serialization.Attributes;
using System;
using System.Collections.Generic;

namespace Draberix.Erp.Api.QueryModels.Dashboard
{
    public class DailyEarningsLastThirtyDaysQueryModel
    {
        public Guid Id { get; set; }

        /// <summary>
        /// Left null when the stored document has no such element, so check for null before
        /// iterating.
        /// </summary>
        public IEnumerable<DailyEarning> DailyEarnings { get; set; }

        public int CompanyId { get; set; }

        public class DailyEarning
        {
            public DateTime Date { get; set; }

            public double TotalEarnings { get; set; }

            public double MediumTicket { get; set; }

            public int NumberOfSales { get; set; }

            public double PredictionEarnings { get; set; }

            public double PredictionEarningsLower { get; set; }

            public double PredictionEarningsUpper { get; set; }
        }
    }
}
