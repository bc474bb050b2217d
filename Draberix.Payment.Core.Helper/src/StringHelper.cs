/*
 * Prepares text for a payment library's buffers and messages: it strips accents, writes dates and
 * times as fixed digit strings in the invariant culture, and reads a NUL-terminated byte buffer
 * back as a UTF-8 string.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Draberix.Payment.Core.Helper
{
    /// <summary>
    /// Text helpers for the TEF library: NUL-terminated buffers, its date and time texts and
    /// accent-free messages.
    /// </summary>
    public class StringHelper : IStringHelper
    {
        public string NormalizeAccentedChars(string value)
        {
            if (value == null)
                return null;

            // FormD splits each accented letter into its base letter plus a combining mark, so
            // dropping the marks turns "ção" into "cao".
            var letters = value.Normalize(NormalizationForm.FormD)
                .Where(c => CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark);

            return new string(letters.ToArray()).Normalize(NormalizationForm.FormC);
        }

        public void DateTimeStringFormat(DateTime taxData, out string justDate, out string time)
        {
            DateTimeStringFormat(taxData, out justDate);
            // HH is the 24-hour clock, so 21:05:07 gives "210507".
            time = taxData.ToString("HHmmss", CultureInfo.InvariantCulture);
        }

        public void DateTimeStringFormat(DateTime taxData, out string justDate)
        {
            justDate = taxData.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
        }

        public string ExtractTerminator(byte[] message)
        {
            var end = Array.IndexOf(message, (byte)0);
            // With no zero byte, the whole buffer is decoded.
            return Encoding.UTF8.GetString(message, 0, end < 0 ? message.Length : end);
        }
    }
}
