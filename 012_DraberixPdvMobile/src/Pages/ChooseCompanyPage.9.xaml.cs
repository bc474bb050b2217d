using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using MvvmCross.Forms.Presenters.Attributes;
using MvvmCross.Forms.Views;

using Draberix.Solus.Pdv.Application.ViewModels;
using Draberix.Solus.Pdv.Application.ViewModels.Models;
using Draberix.Pdv.Mobile.Control.Models;
using Draberix.Pdv.Mobile.Control;

namespace Draberix.Pdv.Mobile.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [MvxContentPagePresentation(WrapInNavigationPage = false)]
    public partial class ChooseCompanyPage : MvxContentPage<ChooseCompanyViewModel>
    {
    }
}
