using Xamarin.Forms;

namespace Draberix.Pdv.Mobile
{
    /// <summary>
    /// The app's navigation page; its assembly holds the app's embedded pictures.
    /// </summary>
    public class AppNavigationPage : NavigationPage
    {
    }
}
