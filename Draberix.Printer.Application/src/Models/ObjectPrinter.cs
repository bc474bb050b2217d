using Draberix.Printer.Application.Enums;

namespace Draberix.Printer.Application.Models
{
    /// <summary>
    /// One line of text to print, with its alignment.
    /// </summary>
    public class ObjectPrinter
    {
        public string Text { get; set; }
        public PositionPrinterText Position { get; set; }
    }
}
