/*
 * Declares a check for whether text holds a number.
 */
namespace Draberix.Balance.Core.Helper
{
    public interface IStringHelper
    {
        bool IsNumeric(string text);
    }
}
