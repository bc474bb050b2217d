namespace Draberix.Printer.Application.Enums
{
    /// <summary>
    /// Receipt printer kinds, each with its own driver.
    /// </summary>
    public enum PrinterType
    {
        NanoSunmi,
        NanoGertec,
        Usb,
        Bluetooth,
        AndroidElginM8
    }
}
