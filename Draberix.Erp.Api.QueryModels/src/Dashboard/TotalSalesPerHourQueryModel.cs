/*
 * Holds a company's per-hour entries, each one a Date with a total value, an int sale count and a
 * medium ticket figure. SalesPerHour stays null until something assigns it.
 */
using System;
using System.Collections.Generic;

namespace Draberix.Erp.Api.QueryModels.Dashboard
{
    public class TotalSalesPerHourQueryModel
    {
        public Guid Id { get; set; }
        public int CompanyId { get; set; }
        public IEnumerable<SalesPerHourInfo> SalesPerHour { get; set; }

        public class SalesPerHourInfo
        {
            public DateTime Date { get; set; }
            public double TotalValue { get; set; }
            public int NumberOfSales { get; set; }
            public double MediumTicket { get; set; }
        }
    }
}
