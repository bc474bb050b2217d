/*
 * Starts the app through AppSession with a prepared device and checks what the running app left in
 * place: the server certificate callback in ServicePointManager, and printing or a toast once the
 * USB permission request it left pending is answered. Certificates are made in memory: a
 * self-signed authority, and leaf certificates signed by it. The Android host collection keeps
 * these tests from running in parallel with each other, since they read process-wide state such as
 * Mvx.IoCProvider and that callback.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Android.Hardware.Usb;
using Draberix.Printer.Application.Enums;
using Draberix.Printer.Application.Models;
using Draberix.Solus.Pdv.Application.Printer;
using MvvmCross;
using Xunit;

namespace Draberix.Tests.App
{
    [Collection("Android host")]
    public class MainActivityTests
    {
        /// <summary>
        /// A CA certificate (basic constraints: CA true, no path length limit, marked critical),
        /// valid from a day ago for 30 days, so the leaves issued at once fall inside its validity.
        /// </summary>
        private static X509Certificate2 Authority(string name)
        {
            var request = new CertificateRequest(name, RSA.Create(2048), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            request.CertificateExtensions.Add(new X509BasicConstraintsExtension(true, false, 0, true));
            return request.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddDays(30));
        }

        /// <summary>
        /// Signs a leaf with the authority's private key; the leaf's 10 days must lie within the
        /// authority's 30, or Create throws. The four bytes are the serial number.
        /// </summary>
        private static X509Certificate2 Issue(X509Certificate2 authority, string name) =>
            new CertificateRequest(name, RSA.Create(2048), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1)
                .Create(authority, DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddDays(10), new byte[] { 1, 2, 3, 4 });

        [Fact]
        public void Only_server_certificates_of_the_bundled_authority_are_accepted()
        {
            var bundled = Authority("CN=Draberix CA");
            using var session = new AppSession(device => device.Assets.Add("MYCA.pem", Encoding.ASCII.GetBytes(bundled.ExportCertificatePem())));
#pragma warning disable SYSLIB0014
            // The callback read here is the one the started app installed; the test passes null as
            // sender and chain.
            var check = ServicePointManager.ServerCertificateValidationCallback;
#pragma warning restore SYSLIB0014
            // Chain errors go into every call because the test authority is not in the machine's
            // trust store; only the bundled-authority case should get past them.
            const SslPolicyErrors chainErrors = SslPolicyErrors.RemoteCertificateChainErrors;

            Assert.True(check(null, Issue(bundled, "CN=api.draberix"), null, chainErrors));
            // Same issuer, but a name mismatch is flagged too: this must be rejected, so the
            // callback accepts only chain errors.
            Assert.False(check(null, Issue(bundled, "CN=api.draberix"), null, chainErrors | SslPolicyErrors.RemoteCertificateNameMismatch));
            Assert.False(check(null, Issue(Authority("CN=Other CA"), "CN=api.draberix"), null, chainErrors));
        }

        private static UsbDevice Printer() => new UsbDevice("/dev/bus/usb/001/002", "thermal printer", new UsbInterface(new UsbEndpoint(), new UsbEndpoint()));

        private static string PrintOnUsb(UsbManager usb)
        {
            Mvx.IoCProvider.Resolve<IPrinterChooser>().ChoosePrinter(PrinterType.Usb).Print(new ObjectPrinter { Text = "Cupom" }).Wait();
            // Single also checks that exactly one connection was opened; its bytes are read as
            // ASCII.
            return Encoding.ASCII.GetString(usb.Connections.Single().Written);
        }

        [Fact]
        public void A_usb_printer_granted_at_once_or_later_prints_on_the_opened_device()
        {
            var device = Printer();
            // The device is there at start but not yet permitted, so the app asks for permission;
            // granting it afterwards must still lead to printing.
            using (var session = new AppSession(d => Usb(d).DeviceList["printer"] = device))
            {
                var usb = Usb(session.Host.Device);
                Assert.Equal(new[] { device }, usb.PendingPermissionRequests);
                usb.SetPermission(device, true);
                Assert.Contains("Cupom", PrintOnUsb(usb));
            }

            // Permission is granted before start, so printing works with no request answered.
            using (var session = new AppSession(d => { Usb(d).DeviceList["printer"] = device; Usb(d).SetPermission(device, true); }))
                Assert.Contains("Cupom", PrintOnUsb(Usb(session.Host.Device)));
        }

        [Fact]
        public void A_denied_usb_printer_shows_the_toast()
        {
            var device = Printer();
            using var session = new AppSession(d => Usb(d).DeviceList["printer"] = device);
            Usb(session.Host.Device).SetPermission(device, false);
            Assert.Contains(session.Host.Device.Toasts, t => t.Text.StartsWith("Permission denied for device"));
        }

        /// <summary>
        /// "usb" is the name Android's Context.UsbService constant holds.
        /// </summary>
        private static UsbManager Usb(Android.Content.Context device) => (UsbManager)device.GetSystemService("usb");
    }
}
