/*
 * Tests text by trying to parse it as a decimal.
 */
namespace Draberix.Balance.Core.Helper
{
    public class StringHelper: IStringHelper
    {
        public bool IsNumeric(string text)
        {
            // Null text, empty text or out-of-range values give false, and the current culture
            // sets the accepted format.
            return decimal.TryParse(text, out _);
        }
    }
}
