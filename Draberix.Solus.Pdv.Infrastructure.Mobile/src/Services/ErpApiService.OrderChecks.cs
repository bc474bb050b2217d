/*
 * Order-check calls of the ERP API. The check configurations and the checks are read from
 * company-scoped list resources, and a check is saved by a POST whose response body is read back
 * as the stored check.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Draberix.Erp.Api.QueryModels;
using Draberix.Erp.Api.RequestModels;

namespace Draberix.Solus.Pdv.Infrastructure.Mobile.Services
{
    public partial class ErpApiService
    {
        public Task<List<OrderCheckConfigQueryModel>> GetOrderCheckConfigs(Guid companyId) => GetCompanyList<OrderCheckConfigQueryModel>(companyId, "order-check-configs");

        public Task<List<OrderCheckHistoryQueryModel>> GetOrderChecks(Guid companyId) => GetCompanyList<OrderCheckHistoryQueryModel>(companyId, "order-checks");

        public Task<OrderCheckHistoryQueryModel> SaveOrderCheck(Guid companyId, CreateOrderCheckHistoryRequest request) =>
            Send<OrderCheckHistoryQueryModel>(HttpMethod.Post, $"api/pos/companies/{companyId}/order-checks", request);
    }
}
