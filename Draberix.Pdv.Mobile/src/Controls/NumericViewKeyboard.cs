using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Draberix.Pdv.Mobile.Controls
{
    [global::Xamarin.Forms.Xaml.XamlCompilation(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class NumericViewKeyboard : global::Xamarin.Forms.ContentView
    {
        /// <summary>
        /// Exposes no bindable properties; every key binds to the inherited BindingContext.
        /// </summary>
        public NumericViewKeyboard()
        {
            InitializeComponent();
        }
    }
}
