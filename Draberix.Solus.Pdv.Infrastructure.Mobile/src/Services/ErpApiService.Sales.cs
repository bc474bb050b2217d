using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Draberix.Erp.Api.RequestModels;

namespace Draberix.Solus.Pdv.Infrastructure.Mobile.Services
{
    public partial class ErpApiService
    {
        /// <summary>
        /// The sale's items and payments are checked with their annotations too, before the sale.
        /// </summary>
        public Task SendSale(PosSaleRequest sale)
        {
            foreach (var part in (sale.Items ?? Enumerable.Empty<object>()).Concat(sale.PaymentForms ?? Enumerable.Empty<object>()))
                Validate(part);
            return Send<object>(HttpMethod.Post, "api/pos/sales", sale);
        }
    }
}
