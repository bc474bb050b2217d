using MvvmCross.ViewModels;

namespace Draberix.Pdv.Mobile.Presenters.Attributes
{
    /// <summary>
    /// Asks the master-detail presenter to go back to the home detail page.
    /// </summary>
    public class ClearMasterDetailNavigation : MvxPresentationHint
    {
    }
}
