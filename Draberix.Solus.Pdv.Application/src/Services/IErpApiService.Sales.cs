using System.Threading.Tasks;
using Draberix.Erp.Api.RequestModels;

namespace Draberix.Solus.Pdv.Application.Services
{
    public partial interface IErpApiService
    {
        /// <summary>
        /// Sends a sale with its items and payments; the API keeps it, or refuses it with the reason.
        /// </summary>
        Task SendSale(PosSaleRequest sale);
    }
}
