/*
 * Handles the ClearMasterDetailNavigation hint by unwinding the detail navigation back to the home
 * page, then lets the base presenter process the hint. Any other hint goes straight to the base.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using MvvmCross.Forms.Presenters;
using MvvmCross.ViewModels;
using Draberix.Pdv.Mobile.Presenters.Attributes;

namespace Draberix.Pdv.Mobile.Presenters
{
    public class MenuListMasterDetailPresenter : MvxFormsMasterDetailPagePresenter
    {
        public override async Task<bool> ChangePresentation(MvxPresentationHint hint)
        {
            if (hint is ClearMasterDetailNavigation)
            {
                var homeView = MasterDetailPage.Detail;
                // Both casts throw InvalidCastException unless the main page is a MasterDetailPage
                // whose detail is a NavigationPage.
                var realCurrent = (NavigationPage)((MasterDetailPage)Application.Current.MainPage).Detail;
                var currentPage = realCurrent.Navigation.NavigationStack[realCurrent.Navigation.NavigationStack.Count - 1];

                if (currentPage != null)
                    await realCurrent.PopAsync();

                // Home is inserted below the page now on top so the next pop reveals it.
                realCurrent.Navigation.InsertPageBefore(homeView, realCurrent.CurrentPage);
                // This pop removes that page, leaving home on top.
                await realCurrent.PopAsync();
                return await base.ChangePresentation(hint);
            }

            return await base.ChangePresentation(hint);
        }
    }
}
