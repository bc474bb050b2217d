using System;
using System.Globalization;

namespace Draberix.Erp.Core.Extensions
{
    /// <summary>
    /// Formatting and parsing go through the en-US culture, so the decimal separator is always "."
    /// whatever the thread culture is.
    /// </summary>
    public static class DoubleExtension
    { 
        static readonly CultureInfo Provider = new CultureInfo("en-us");

        /// <summary>
        /// Drops digits past the given count without rounding. For example, 3.14159 with 2 gives
        /// "3.14" and returns 3.14, and -2.567 gives -2.56.
        /// </summary>
        public static double Truncate(this double value, int decimals)
        {
            var stringValue = value.ToString(Provider);
            // Very small and very large values format with an exponent, which cannot be cut.
            if (stringValue.Contains("E"))
                stringValue = value.ToString("0." + "".PadLeft(340, '#'), Provider);

            var indexOfDecimalSeparator = stringValue.IndexOf(Provider.NumberFormat.CurrencyDecimalSeparator);
            var indexOfLastDecimalToKeep = 1 /* decimal separator length */ + indexOfDecimalSeparator + decimals;
            if (indexOfDecimalSeparator > 0 && indexOfLastDecimalToKeep < stringValue.Length) /* Separator exists and cut necessary */
            {
                // Cut
                return Convert.ToDouble(stringValue.Substring(0, indexOfLastDecimalToKeep), Provider);
            }

            // Cut not necessary. return the same value.
            return value;
        }

        /// <summary>
        /// Pads with zeros after truncating, e.g. 2.5 with 3 gives "2.500".
        /// </summary>
        public static string ToString(this double value, int decimals)
        {
            var truncatedValue = value.Truncate(decimals);
            var zeros = "".PadLeft(decimals, '0');

            return truncatedValue.ToString("0." + zeros, Provider);
        }
    }
}
