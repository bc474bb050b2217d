using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Draberix.Erp.Api.QueryModels;
using Draberix.Erp.Api.RequestModels;

namespace Draberix.Solus.Pdv.Application.Services
{
    /// <summary>
    /// The order checks (comandas) of the company.
    /// </summary>
    public partial interface IErpApiService
    {
        /// <summary>
        /// The ranges of check codes and what their checks charge.
        /// </summary>
        Task<List<OrderCheckConfigQueryModel>> GetOrderCheckConfigs(Guid companyId);

        /// <summary>
        /// The checks still open, with their items.
        /// </summary>
        Task<List<OrderCheckHistoryQueryModel>> GetOrderChecks(Guid companyId);

        /// <summary>
        /// Saves a check whole, with its items, and gives it back as kept.
        /// </summary>
        Task<OrderCheckHistoryQueryModel> SaveOrderCheck(Guid companyId, CreateOrderCheckHistoryRequest request);
    }
}
