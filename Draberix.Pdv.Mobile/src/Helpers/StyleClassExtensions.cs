using System.Collections.Generic;
using Draberix.Pdv.Mobile.Controls;
using Xamarin.Forms;

namespace Draberix.Pdv.Mobile.Helpers
{
    public static class StyleClassExtensions
    {
        /// <summary>
        /// Gives a RoundedIconLabel the style classes of its text and icon weights, e.g.
        /// "text-bold" and "icon-solid", so a style sheet can pick their fonts.
        /// </summary>
        public static void SetCssClass(this BindableObject bindable)
        {
            if (bindable is RoundedIconLabel label)
                label.StyleClass = new List<string> { "text-" + label.TextWeight.ToString().ToLowerInvariant(), "icon-" + label.IconWeight.ToString().ToLowerInvariant() };
        }
    }
}
