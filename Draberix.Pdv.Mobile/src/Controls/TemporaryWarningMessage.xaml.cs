/*
 * Code-behind for a content view whose layout comes entirely from its build-time-compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Draberix.Pdv.Mobile.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemporaryWarningMessage : ContentView
    {
        public TemporaryWarningMessage()
        {
            // Loads that layout; named XAML elements stay null until this runs.
            InitializeComponent();
        }
    }
}
