using Xamarin.Forms;

namespace Draberix.Pdv.Mobile
{
    public partial class MainPage : ContentPage
    {
        /// <summary>
        /// Code-behind for the start screen; its bindings come from the BindingContext FormsApp
        /// assigns.
        /// </summary>
        public MainPage()
        {
            InitializeComponent();
        }
    }
}
