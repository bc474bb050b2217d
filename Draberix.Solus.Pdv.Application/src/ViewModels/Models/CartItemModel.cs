using Draberix.Solus.Pdv.Application.ApplicationModel.Cardapio;

namespace Draberix.Solus.Pdv.Application.ViewModels.Models
{
    /// <summary>
    /// A product as a tile offers it: in the product area, in a combo step and among a combo's
    /// chosen items (Step tells which step it belongs to).
    /// </summary>
    public class CartItemModel : ProductOrderViewModel
    {
        public string ProductName { get; set; }
        public string ShortName { get; set; }
        public double? SellPrice { get; set; }
        public string ImageUrl { get; set; }
        public bool ImageOk => !string.IsNullOrEmpty(ImageUrl);
        public string BackGroundColor { get; set; }
        public ProductComboStep Step { get; set; }

        public CartItemModel Copy() => (CartItemModel)MemberwiseClone();
    }
}
