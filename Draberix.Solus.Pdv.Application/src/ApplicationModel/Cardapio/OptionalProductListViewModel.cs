using System.Collections.ObjectModel;
using Draberix.Solus.Pdv.Application.ViewModels;
using Draberix.Solus.Pdv.Application.ViewModels.Models;

namespace Draberix.Solus.Pdv.Application.ApplicationModel.Cardapio
{
    /// <summary>
    /// The products offered in one combo step; a chosen one goes to the combo being added, or to
    /// the combo line being changed.
    /// </summary>
    public class OptionalProductListViewModel
    {
        private readonly CartViewModel _cart;

        public OptionalProductListViewModel(ProductComboStep step, CartViewModel cart)
        {
            Step = step;
            _cart = cart;
        }

        public ProductComboStep Step { get; }
        public ObservableCollection<CartItemModel> Items => Step.Items;

        public void Choose(CartItemModel item) => (_cart.PodeAlterarCombos ? _cart.AddItemToAlterComboCart : _cart.AddItemToComboCart).Execute(item);
    }
}
