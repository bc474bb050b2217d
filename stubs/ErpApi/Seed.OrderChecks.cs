// Stand-in for the ERP back end: a company's order-check ranges (seed.json) and its checks with their items.
using System.Collections.Generic;
using Draberix.Erp.Api.QueryModels;

namespace ErpApi
{
    public partial class SeedCompany
    {
        public List<OrderCheckConfigQueryModel> OrderCheckConfigs { get; set; } = new List<OrderCheckConfigQueryModel>();
        public List<OrderCheckHistoryQueryModel> OrderChecks { get; set; } = new List<OrderCheckHistoryQueryModel>();
    }
}
