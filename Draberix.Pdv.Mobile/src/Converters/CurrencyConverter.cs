using System;
using System.Globalization;
using Xamarin.Forms;

namespace Draberix.Pdv.Mobile.Converters
{
    /// <summary>
    /// Shows a value as money in the current culture ("R$ 12,50" in pt-BR).
    /// </summary>
    public class CurrencyConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is IFormattable number ? number.ToString("C", culture) : value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return double.TryParse(value as string, NumberStyles.Currency, culture, out var number) ? number : 0d;
        }
    }
}
