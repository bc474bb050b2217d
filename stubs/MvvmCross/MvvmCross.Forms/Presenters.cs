// Stand-in for MvvmCross.Forms (not served by any registry): the presenter that shows a view model's page.
using System;
using System.Linq;
using System.Threading.Tasks;
using MvvmCross.Forms.Views;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using Xamarin.Forms;

namespace MvvmCross.Forms.Presenters.Attributes
{
    [AttributeUsage(AttributeTargets.Class)]
    public class MvxContentPagePresentationAttribute : Attribute
    {
        public bool WrapInNavigationPage { get; set; } = true;
    }
}

namespace MvvmCross.Forms.Presenters
{
    /// <summary>
    /// Finds the page named after the view model (XViewModel shows XPage) in the Forms application's
    /// assembly and makes it the main page, with the view model as its BindingContext.
    /// </summary>
    public class MvxFormsPagePresenter : IMvxViewPresenter
    {
        public Task Show(IMvxViewModel viewModel)
        {
            var application = Xamarin.Forms.Application.Current;
            var pageName = viewModel.GetType().Name.Replace("ViewModel", "Page");
            var pageType = application.GetType().Assembly.GetTypes().Single(t => t.Name == pageName && typeof(Page).IsAssignableFrom(t));
            var shown = new TaskCompletionSource<bool>();
            Device.BeginInvokeOnMainThread(() =>
            {
                try
                {
                    var page = (MvxContentPage)Activator.CreateInstance(pageType);
                    page.ViewModel = viewModel;
                    application.MainPage = page;
                    shown.SetResult(true);
                }
                catch (Exception exception)
                {
                    shown.SetException(exception);
                }
            });
            return shown.Task;
        }

        public virtual Task<bool> ChangePresentation(MvxPresentationHint hint) => Task.FromResult(false);
    }

    /// <summary>
    /// The presenter of a master-detail main page.
    /// </summary>
    public class MvxFormsMasterDetailPagePresenter : MvxFormsPagePresenter
    {
#pragma warning disable CS0618
        public MasterDetailPage MasterDetailPage => Xamarin.Forms.Application.Current.MainPage as MasterDetailPage;
#pragma warning restore CS0618
    }
}
