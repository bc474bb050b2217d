/*
 * Builds the Xamarin.Forms application from its compiled XAML and shows a main page bound to a
 * newly created main view model.
 */
using Telerik.XamarinForms.Primitives;
using Draberix.Solus.Pdv.Application.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Draberix.Pdv.Mobile
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FormsApp : Application
    {
        public FormsApp()
        {
            InitializeComponent();
            MainPage = new MainPage { BindingContext = new MainViewModel() };
        }           
    }
}
