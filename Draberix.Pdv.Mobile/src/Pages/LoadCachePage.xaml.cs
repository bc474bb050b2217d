/*
 * Xamarin.Forms page bound to LoadCacheViewModel through MvvmCross, built from compiled XAML and
 * shown without a navigation page around it.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using MvvmCross.Forms.Presenters.Attributes;
using MvvmCross.Forms.Views;


using Draberix.Solus.Pdv.Application.ViewModels;

namespace Draberix.Pdv.Mobile.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [MvxContentPagePresentation(WrapInNavigationPage = false)]
    public partial class LoadCachePage : MvxContentPage<LoadCacheViewModel>
    {
        public LoadCachePage()
        {
            // Creates the controls declared in the page's XAML; they exist only after this call.
            InitializeComponent();
        }
    }
}
