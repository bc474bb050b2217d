/*
 * Names the connection or device kinds a configuration can choose; Toledo also appears as a
 * manufacturer.
 */
namespace Draberix.Balance.Application.Enums
{
    public enum BalanceType
    {
        Bluetooth,
        Serial,
        Usb,
        Toledo,
        Electronic
    }
}
