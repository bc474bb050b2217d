/*
 * Defines a XAML-compiled content view whose constructor only loads the layout declared in its
 * markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Draberix.Pdv.Mobile.Controls
{

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NotificationScreen : ContentView
    {
        public NotificationScreen()
        {
            // Builds the children declared in XAML; named elements stay unset until this runs.
            InitializeComponent();
        }
    }
}
