/*
 * Holds a company's per-month records, each one a Date with three double figures. No constructor
 * sets MonthlyEarnings, so the property stays null until something assigns it.
 */
using System;
using System.Collections.Generic;

namespace Draberix.Erp.Api.QueryModels.Dashboard
{
    public class EarningByMonthLastThreeYearsQueryModel
    {
        public Guid Id { get; set; }
        public IEnumerable<MonthlyEarning> MonthlyEarnings { get; set; }
        public int CompanyId { get; set; }

        public class MonthlyEarning
        {
            public DateTime Date { get; set; }
            public double TotalEarnings { get; set; }
            public double MediumTicket { get; set; }
            public double TotalTicket { get; set; }
        }
    }
}
