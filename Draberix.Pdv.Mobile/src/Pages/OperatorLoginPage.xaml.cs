/*
 * Xamarin.Forms page that MvvmCross binds to OperatorLoginViewModel and shows without a navigation
 * page wrapper.
 */
using Draberix.Solus.Pdv.Application.ViewModels;
using MvvmCross.Forms.Presenters.Attributes;
using MvvmCross.Forms.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Draberix.Pdv.Mobile.Pages
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	[MvxContentPagePresentation(WrapInNavigationPage = false)]
	public partial class OperatorLoginPage : MvxContentPage<OperatorLoginViewModel>
	{
		public OperatorLoginPage ()
		{
			// Builds the page from its compiled XAML, so it must run before named controls are
			// used.
			InitializeComponent ();
		}
	}
}
