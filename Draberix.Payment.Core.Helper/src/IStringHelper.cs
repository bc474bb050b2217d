/*
 * Declares text helpers: removing accents, splitting a DateTime into date and time strings, and
 * reading a terminator from message bytes.
 */
using System;

namespace Draberix.Payment.Core.Helper
{
    public interface IStringHelper
    {
        string NormalizeAccentedChars(string value);
        void DateTimeStringFormat(DateTime taxData, out string justDate, out string time);
        void DateTimeStringFormat(DateTime taxData, out string justDate);
        string ExtractTerminator(byte[] message);
    }
}
