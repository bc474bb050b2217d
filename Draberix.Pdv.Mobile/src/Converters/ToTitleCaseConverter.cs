using System;
using System.Globalization;
using Xamarin.Forms;

namespace Draberix.Pdv.Mobile.Converters
{
    /// <summary>
    /// Shows a name with each word capitalised ("PAO DE QUEIJO" as "Pao De Queijo").
    /// </summary>
    public class ToTitleCaseConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is string text ? culture.TextInfo.ToTitleCase(text.ToLower(culture)) : value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }
}
