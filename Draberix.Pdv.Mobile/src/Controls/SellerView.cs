/*
 * A Xamarin.Forms content view whose layout is declared in XAML compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Draberix.Pdv.Mobile.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SellerView : ContentView
    {
        public SellerView()
        {
            // Builds the layout declared in XAML into this view.
            InitializeComponent();
        }
    }
}
