using System.Reflection;
using Xamarin.Forms;

namespace Draberix.Pdv.Mobile.Helpers
{
    public static class ImageHelper
    {
        /// <summary>
        /// A picture embedded in the given assembly under its resource name.
        /// </summary>
        public static ImageSource FromResource(string resource, Assembly assembly) => ImageSource.FromResource(resource, assembly);
    }
}
