namespace Draberix.Solus.Pdv.Application.ViewModels.Models
{
    /// <summary>
    /// The discount a promotion gives to one product of the cart.
    /// </summary>
    public class CartItemPromotion
    {
        public string ProductName { get; set; }
        public double TotalDiscount { get; set; }
    }
}
