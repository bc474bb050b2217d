/*
 * Code-behind for a reusable view whose layout comes from compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Draberix.Pdv.Mobile.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OptionScreen : ContentView
    {
        public OptionScreen()
        {
            // Builds the XAML tree, so named children exist only after this call.
            InitializeComponent();
        }
    }
}
