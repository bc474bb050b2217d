/*
 * Lists the two scale makers that a configuration can choose from.
 */
namespace Draberix.Balance.Application.Enums
{
    public enum BalanceManufacturer
    {
        Toledo,
        Magna
    }
}
