using System.Threading.Tasks;
using Draberix.Erp.Api.RequestModels;

namespace Draberix.Solus.Pdv.Application.Services
{
    public partial interface IErpApiService
    {
        /// <summary>
        /// Opens the cashier of the point of sale with its opening amount.
        /// </summary>
        Task OpenCashier(PosCashierOpeningRequest opening);

        /// <summary>
        /// A withdrawal or a supply of the open cashier: its movement type and value, no items.
        /// </summary>
        Task SendCashierMovement(PosSaleRequest movement);

        /// <summary>
        /// Closes the cashier with the amounts counted for each payment form.
        /// </summary>
        Task CloseCashier(PosCashierBalancingRequest balancing);

        /// <summary>
        /// Cancels a kept sale: its Id with the cancel date and operator.
        /// </summary>
        Task CancelSale(PosSaleRequest cancel);
    }
}
