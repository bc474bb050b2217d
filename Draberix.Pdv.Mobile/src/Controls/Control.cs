using Xamarin.Forms;

namespace Draberix.Pdv.Mobile.Controls
{
    /// <summary>
    /// A button that hands its CommandParameter to the page's Released handler.
    /// </summary>
    public class Control : Button
    {
    }
}
