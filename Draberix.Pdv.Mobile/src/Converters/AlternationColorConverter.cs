using System;
using System.Collections;
using System.Globalization;
using Xamarin.Forms;

namespace Draberix.Pdv.Mobile.Converters
{
    /// <summary>
    /// Stripes the rows of a list: the parameter is the list view, and the item's position in its
    /// ItemsSource picks EvenColor or OddColor.
    /// </summary>
    public class AlternationColorConverter : IValueConverter
    {
        public Color EvenColor { get; set; }
        public Color OddColor { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var index = ((parameter as ItemsView)?.ItemsSource as IList)?.IndexOf(value) ?? -1;
            return index % 2 == 0 ? EvenColor : OddColor;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
