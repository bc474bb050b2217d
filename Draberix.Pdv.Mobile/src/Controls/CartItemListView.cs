using Xamarin.Forms;

namespace Draberix.Pdv.Mobile.Controls
{
    /// <summary>
    /// The cart's lines drawn over a receipt picture (TableBackgroundImage); Height and Width set
    /// the size it asks for.
    /// </summary>
    public class CartItemListView : Grid
    {
        private readonly Image _background = new Image { Aspect = Aspect.Fill };

        public CartItemListView()
        {
            Children.Add(_background);
        }

        public ImageSource TableBackgroundImage
        {
            get => _background.Source;
            set => _background.Source = value;
        }

        public new double Height
        {
            get => base.Height;
            set => HeightRequest = value;
        }

        public new double Width
        {
            get => base.Width;
            set => WidthRequest = value;
        }
    }
}
