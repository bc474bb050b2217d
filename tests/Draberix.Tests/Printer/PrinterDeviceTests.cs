/*
 * Drives each printer driver through the shared IPrinterDevice calls and reads back what the
 * platform and SDK types under them received. PrintReceipt sends the same text, barcode, QR code
 * and cut every time. Connect builds the driver for a PrinterType and pairs it with a function
 * that reads the bytes written so far, so the bytes are read after printing. The Elgin M8 test
 * checks the Termica calls instead of bytes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Bluetooth;
using Android.Hardware.Usb;
using Com.Elgin.E1.Impressora;
using Com.Sunmi.Peripheral.Printer;
using Draberix.Printer.AndroidBluetooth.Infrastructure;
using Draberix.Printer.AndroidElginM8.Infrastructure;
using Draberix.Printer.AndroidUsb.Infrastructure;
using Draberix.Printer.Application.Enums;
using Draberix.Printer.Application.Models;
using Draberix.Printer.Application.Services;
using Draberix.Printer.NanoGertec.Infrastructure;
using Draberix.Printer.NanoSunmi.Infrastructure;
using Xunit;

namespace Draberix.Tests.Printer
{
    [Collection("Android host")]
    public class PrinterDeviceTests
    {
        /// <summary>
        /// Every call must report success. The cut gets 3 and a list of lines passed by reference.
        /// </summary>
        private static async Task PrintReceipt(IPrinterDevice printer)
        {
            var lines = new List<string>();
            Assert.True(await printer.Print(new ObjectPrinter { Text = "Total", Position = PositionPrinterText.Left }));
            Assert.True(await printer.Print(new ObjectPrinter { Text = "Olá", Position = PositionPrinterText.Center }));
            Assert.True(await printer.PrintBarcode("0123", "printer"));
            Assert.True(await printer.PrintQrCode("A", "printer"));
            printer.Guilhotine(3, ref lines);
        }

        [Fact]
        public async Task The_elgin_m8_gets_text_barcode_qr_code_and_cut_from_its_sdk()
        {
            // Termica's call list is shared across tests, so it is cleared before printing.
            Termica.ClearCalls();
            var activity = new Activity();

            await PrintReceipt(new AndroidElginM8PrinterDevice(null, null, activity));

            // The first recorded call receives the activity given to the driver.
            Assert.Same(activity, Termica.Calls[0].Arguments[0]);
            // Left text is sent with 0 and centered text with 1, and a position call comes before
            // both the barcode and the QR code.
            Assert.Equal(new[]
            {
                "SetContext", "AbreConexaoImpressora(6,M8,,0)", "ImpressaoTexto(Total,0,0,0)", "ImpressaoTexto(Olá,1,0,0)",
                "DefinePosicao(1)", "ImpressaoCodigoBarras(8,{C0123,60,4,4)", "DefinePosicao(1)", "ImpressaoQRCode(A,4,2)", "Corte(3)"
            }, Termica.Calls.Select(c => c.Method == "SetContext" ? c.Method : c.Method + "(" + string.Join(",", c.Arguments) + ")"));
        }

        [Theory]
        [InlineData(PrinterType.Usb)]
        [InlineData(PrinterType.NanoGertec)]
        [InlineData(PrinterType.Bluetooth)]
        [InlineData(PrinterType.NanoSunmi)]
        public async Task Each_driver_sends_the_receipt_to_its_printer_as_esc_pos(PrinterType type)
        {
            var (printer, received) = Connect(type);

            await PrintReceipt(printer);

            // All four drivers must produce this same byte sequence. Convert.ToHexString gives
            // uppercase hex, so the expected string is written in uppercase.
            Assert.Equal(
                "1B6100" + "1B7410" + "546F74616C" + "0A" +
                "1B6101" + "1B7410" + "4F6CE1" + "0A" +
                "1B6101" + "1D683C" + "1D6B4906" + "7B4230313233" + "0A" +
                "1B6101" + "1D286B0300314304" + "1D286B0300314531" + "1D286B040031503041" + "1D286B0300315130" + "0A" +
                "1B6403" + "1D5600",
                Convert.ToHexString(received()));
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public async Task A_bluetooth_printer_that_is_not_paired_or_refuses_the_link_prints_nothing(bool paired)
        {
            var (printer, received) = Connect(PrinterType.Bluetooth);
            // The paired printer refuses the socket link. When paired is false, the bonded list is
            // also emptied, so no printer is found at all.
            BluetoothAdapter.DefaultAdapter.BondedDevices.First().Socket.RefuseConnection = true;
            if (!paired)
                BluetoothAdapter.DefaultAdapter.BondedDevices.Clear();

            // In both cases the QR code reports failure and no byte is written.
            Assert.False(await printer.PrintQrCode("A", "printer"));
            Assert.Empty(received());
        }

        private static (IPrinterDevice Printer, Func<byte[]> Received) Connect(PrinterType type)
        {
            var context = new Application();
            // The USB and Gertec drivers share one connection type, and its Written bytes are what
            // they sent.
            var connection = new UsbDeviceConnection(null);
            switch (type)
            {
                case PrinterType.Usb:
                    return (new AndroidUsbPrinterDevice(connection, new UsbEndpoint(), context), () => connection.Written);
                case PrinterType.NanoGertec:
                    return (new GertecInternalPrinterDevice(connection, new UsbEndpoint(), context), () => connection.Written);
                case PrinterType.Bluetooth:
                    var device = new BluetoothDevice("MPT-II", MajorDeviceClass.Imaging);
                    // A new default adapter is set on each call, so devices paired by an earlier
                    // test do not carry over.
                    BluetoothAdapter.DefaultAdapter = new BluetoothAdapter();
                    BluetoothAdapter.DefaultAdapter.BondedDevices.Add(device);
                    return (new AndroidBluetoothPrinterDevice(context), () => device.Socket.Written);
                default:
                    // A new Sunmi service is placed in the shared manager, so Received holds only
                    // this test's bytes.
                    InnerPrinterManager.Instance.Printer = new SunmiPrinterService();
                    var service = InnerPrinterManager.Instance.Printer;
                    return (new SunmiInternalPrinterDevice(context), () => service.Received);
            }
        }
    }
}
