/*
 * Reuses CashierBalancingQueryModel unchanged for sync requests, adding no members.
 */
using Draberix.Erp.Api.QueryModels;

namespace Draberix.Erp.Api.RequestModels
{
    public class SyncCashierBalancingRequest : CashierBalancingQueryModel
    {      
    }
}
