using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Draberix.Pdv.Mobile.Controls
{
    /// <summary>
    /// Interaction logic for TemporaryAlertMessage.xaml
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TemporaryAlertMessage : ContentView
    {
        /// <summary>
        /// Content and layout live in the XAML; the alert text binds to AlertMessage on the
        /// inherited BindingContext.
        /// </summary>
        public TemporaryAlertMessage()
        {
            // Must run first: it builds the XAML content, which is compiled at build time.
            InitializeComponent();
        }
    }
}
