/*
 * Cashier operations of the ERP API, each a POST through the shared Send, which validates the body
 * and turns failures into ErpApiException.
 */
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Draberix.Erp.Api.RequestModels;

namespace Draberix.Solus.Pdv.Infrastructure.Mobile.Services
{
    public partial class ErpApiService
    {
        public Task OpenCashier(PosCashierOpeningRequest opening) => Send<object>(HttpMethod.Post, "api/pos/cashier-openings", opening);

        public Task SendCashierMovement(PosSaleRequest movement) => Send<object>(HttpMethod.Post, "api/pos/cashier-movements", movement);

        /// <summary>
        /// The counted amounts are checked with their annotations too, before the closing.
        /// </summary>
        public Task CloseCashier(PosCashierBalancingRequest balancing)
        {
            // Validator does not descend into nested objects, so each counted form is checked
            // here. A null list skips this loop.
            foreach (var form in balancing.PaymentForms ?? Enumerable.Empty<PosCashierBalancingRequest.CashierBalancingPaymentForm>())
                Validate(form);
            return Send<object>(HttpMethod.Post, "api/pos/cashier-balancings", balancing);
        }

        public Task CancelSale(PosSaleRequest cancel) => Send<object>(HttpMethod.Post, "api/pos/sales/cancel", cancel);
    }
}
