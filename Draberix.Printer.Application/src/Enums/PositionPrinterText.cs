namespace Draberix.Printer.Application.Enums
{
    /// <summary>
    /// Alignment of a printed line.
    /// </summary>
    public enum PositionPrinterText
    {
        Left,
        Center,
        Right
    }
}
