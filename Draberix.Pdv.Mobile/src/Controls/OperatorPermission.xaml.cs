/*
 * Xamarin.Forms content view whose layout comes entirely from its compiled XAML markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Draberix.Pdv.Mobile.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OperatorPermission : ContentView
    {
        public OperatorPermission()
        {
            // Loads the paired XAML; without it the view stays empty.
            InitializeComponent();
        }
    }
}
