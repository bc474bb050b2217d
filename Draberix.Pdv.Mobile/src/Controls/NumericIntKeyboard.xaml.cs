/*
 * Code-behind for a content view whose layout comes from compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Draberix.Pdv.Mobile.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NumericIntKeyboard : ContentView
    {
        public NumericIntKeyboard()
        {
            // Builds the XAML view tree; named child elements stay null until then.
            InitializeComponent();
        }
    }
}
