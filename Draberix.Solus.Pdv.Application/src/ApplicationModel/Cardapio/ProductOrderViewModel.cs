using Draberix.Erp.Api.RequestModels;

namespace Draberix.Solus.Pdv.Application.ApplicationModel.Cardapio
{
    /// <summary>
    /// A product that can be ordered, as the product lists hand it to the cart.
    /// </summary>
    public class ProductOrderViewModel
    {
        public PosProductResponse Product { get; set; }
    }
}
