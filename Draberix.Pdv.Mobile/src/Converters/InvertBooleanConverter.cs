/*
 * Flips a bool in both binding directions; anything that is not a bool, null included, counts as
 * false and so converts to true.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Draberix.Pdv.Mobile.Converters
{
    public class InvertBooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !(value is bool boolean && boolean);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Convert(value, targetType, parameter, culture);
        }
    }
}
