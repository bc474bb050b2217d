using Draberix.Printer.Application.Enums;
using Draberix.Printer.Application.Models;
using Draberix.Printer.Application.Services;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace Draberix.Printer.AndroidUsb.Infrastructure
{
    /// <summary>
    /// A receipt printer driven by ESC/POS commands; each driver sends the bytes over its own link.
    /// </summary>
    public abstract class EscPosPrinterDevice : IPrinterDevice
    {
        private const byte Esc = 0x1B, Gs = 0x1D, Lf = 0x0A;

        /// <summary>
        /// Sends the bytes to the printer and tells whether it took them all.
        /// </summary>
        protected abstract bool Send(byte[] data);

        public void Guilhotine(int lines, ref List<string> textList)
        {
            // Feeds the given lines, then cuts; the list is left as it is.
            Send(new byte[] { Esc, (byte)'d', (byte)lines, Gs, (byte)'V', 0 });
        }

        public Task<bool> Print(ObjectPrinter text)
        {
            // Code page 16 (Windows-1252) matches the Latin-1 bytes of Portuguese text.
            return Task.FromResult(Send(Command(Align(text.Position), new byte[] { Esc, (byte)'t', 16 },
                Encoding.Latin1.GetBytes(text.Text), new[] { Lf })));
        }

        public Task<bool> PrintBarcode(string text, string deviceName)
        {
            // CODE128 with code set B, 60 dots high, centred.
            var data = Encoding.ASCII.GetBytes("{B" + text);
            return Task.FromResult(Send(Command(Align(PositionPrinterText.Center), new byte[] { Gs, (byte)'h', 60 },
                new byte[] { Gs, (byte)'k', 73, (byte)data.Length }, data, new[] { Lf })));
        }

        public Task<bool> PrintQrCode(string text, string deviceName)
        {
            // Module size 4 and error correction level M; the symbol is stored, then printed.
            var data = Encoding.UTF8.GetBytes(text);
            int length = data.Length + 3;
            return Task.FromResult(Send(Command(Align(PositionPrinterText.Center),
                new byte[] { Gs, (byte)'(', (byte)'k', 3, 0, 49, 67, 4 },
                new byte[] { Gs, (byte)'(', (byte)'k', 3, 0, 49, 69, 49 },
                new byte[] { Gs, (byte)'(', (byte)'k', (byte)length, (byte)(length >> 8), 49, 80, 48 }, data,
                new byte[] { Gs, (byte)'(', (byte)'k', 3, 0, 49, 81, 48, Lf })));
        }

        private static byte[] Align(PositionPrinterText position) => new byte[] { Esc, (byte)'a', (byte)position };

        private static byte[] Command(params byte[][] parts) => parts.SelectMany(part => part).ToArray();
    }
}
