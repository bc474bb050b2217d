/*
 * Hosts the MvvmCross Forms app in a landscape, single-task activity and wires up platform
 * services in OnCreate. It registers printer and balance choosers in the IoC container, looks for
 * a USB printer and either opens it or asks for permission, and installs a server-certificate
 * callback. That callback accepts a certificate whose only failure is chain validation when its
 * chain ends in the CA bundled as an app asset. MyUsbPermissionActionReceiver shares the
 * permission action string.
 */
using global::Android.App;
using global::Android.Content.PM;
using global::Android.OS;
using Draberix.Pdv.Mobile.Android.Balance;
using Draberix.Pdv.Mobile.Android.Printer;
using Draberix.Solus.Pdv.Application.Balance;
using Draberix.Solus.Pdv.Application.Printer;
using MvvmCross;
using MvvmCross.Forms.Platforms.Android.Views;
using System;
using System.Linq;
using Xamarin.Forms.Platform.Android;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using System.Net;

namespace Draberix.Pdv.Mobile.Android
{
    using global::Android.Content;
    using global::Android.Hardware.Usb;
    using global::Android.Content.Res;
    using AndroidX.Core.SplashScreen;
    using X509Certificate = System.Security.Cryptography.X509Certificates.X509Certificate;

    [Activity(Label = "DRABERIX POS Mobile", Theme = "@style/AppTheme", ConfigurationChanges = ConfigChanges.Orientation, ScreenOrientation = ScreenOrientation.Landscape, LaunchMode = LaunchMode.SingleTask)]
    public class MainActivity : MvxFormsAppCompatActivity
    {
        public int TrnResultCode;
        /// <summary>
        /// This must equal the receiver's own constant, because OnReceive ignores broadcasts with
        /// any other action.
        /// </summary>
        public static string ACTION_USB_PERMISSION = "com.draberix.pdv.mobile.USB_PERMISSION";
        UsbManager _usbManager;
        public UsbDeviceConnection Connection;
        public UsbEndpoint WriteEndpoint;


        protected override void OnCreate(Bundle bundle)
        {
            TabLayoutResource = Resource.Layout.Tabbar;
            ToolbarResource = Resource.Layout.Toolbar;

            // The callback is set on ServicePointManager, so it applies process-wide rather than
            // to this activity alone.
            ServicePointManager.ServerCertificateValidationCallback = ValidateServerCertificate;

            // This is registered before any device is opened, using whatever Connection and
            // WriteEndpoint hold now. The receiver registers another chooser once a printer is
            // opened.
            var printerChooser = new PrinterChooser(Connection, WriteEndpoint, this, this.ApplicationContext);
            Mvx.IoCProvider.RegisterSingleton<IPrinterChooser>(printerChooser);

            _usbManager = (UsbManager)GetSystemService(UsbService);

            if (_usbManager != null && _usbManager.DeviceList != null)
            {
                // Picks the first device whose product name contains "printer" (case-sensitive).
                // If there is none, usbDevice is null and no permission is requested.
                var usbDevice = _usbManager?.DeviceList?.Values?.ToList()
                    .FirstOrDefault(n => n.ProductName != null && n.ProductName.Contains("printer"));

                var filter = new IntentFilter(ACTION_USB_PERMISSION);
                var receiver = new MyUsbPermissionActionReceiver(_usbManager, this, this.ApplicationContext);

                RegisterReceiver(receiver, filter);

                // Holds the PendingIntent mutable flag. From API S onward a mutability flag is
                // required, and a mutable intent lets the system add the extras the receiver
                // reads.
                const int FLAG_MUTABLE = 1 << 25;
                int flags = 0;
                if (Build.VERSION.SdkInt >= BuildVersionCodes.S)
                {
                    flags = FLAG_MUTABLE;
                }


                // If permission is already held, no broadcast arrives, so the receiver is called
                // directly.
                if (_usbManager != null && usbDevice != null && _usbManager.HasPermission(usbDevice))
                {
                    receiver.AfterGetUsbPermission(usbDevice);
                }
                else
                {
                    if (usbDevice != null)
                        _usbManager?.RequestPermission(usbDevice, PendingIntent.GetBroadcast(this, 0, new Intent(ACTION_USB_PERMISSION), (PendingIntentFlags)flags));
                }
            }

            var balanceChooser = new BalanceChooser(this.ApplicationContext);
            Mvx.IoCProvider.RegisterSingleton<IBalanceChooser>(balanceChooser);

            // The AndroidX splash screen must be installed before base.OnCreate.
            global::AndroidX.Core.SplashScreen.SplashScreen.InstallSplashScreen(this);
            base.OnCreate(bundle);
        }

        private bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            if (sslPolicyErrors == SslPolicyErrors.None)
                return true;

            // Rejects a missing certificate and any error other than chain errors, such as a name
            // mismatch.
            if (certificate == null || (sslPolicyErrors & ~SslPolicyErrors.RemoteCertificateChainErrors) != SslPolicyErrors.None)
                return false;

            var ca = LoadBundledCa();
            if (ca == null)
                return false;

            var customChain = new X509Chain();
            customChain.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
            // Revocation is skipped and an unknown root is tolerated here. Trust is decided below
            // by comparing the root with the bundled CA.
            customChain.ChainPolicy.VerificationFlags = X509VerificationFlags.AllowUnknownCertificateAuthority;
            customChain.ChainPolicy.ExtraStore.Add(ca);
            if (!customChain.Build(new X509Certificate2(certificate)) || customChain.ChainElements.Count == 0)
                return false;

            // Accepts the certificate only when the chain's last element, its root, has exactly
            // the bundled CA's bytes.
            var root = customChain.ChainElements[customChain.ChainElements.Count - 1].Certificate;
            return root.RawData.SequenceEqual(ca.RawData);
        }

        private X509Certificate2 LoadBundledCa()
        {
            try
            {
                if (ApplicationContext == null || ApplicationContext.Assets == null)
                    return null;

                using (var input = ApplicationContext.Assets.Open("MYCA.pem"))
                using (var ms = new MemoryStream())
                {
                    input.CopyTo(ms);
                    return new X509Certificate2(ms.ToArray());
                }
            }
            catch (Exception)
            {
                // Any failure to open or parse the asset returns null, which makes
                // ValidateServerCertificate reject the certificate.
                return null;
            }
        }

        public void CopyFileIfNotExists(string directory) {

            // An existing file is left untouched. Otherwise the asset is copied in 2048-byte
            // chunks, and nothing happens if the application context or its assets are
            // unavailable.
            string path = Path.Combine(directory, "MYCA.pem");
            if (!File.Exists(path) && ApplicationContext != null && ApplicationContext.Assets != null)
            {
                using (BinaryReader br = new BinaryReader(ApplicationContext.Assets.Open("MYCA.pem")))
                {
                    using (BinaryWriter bw = new BinaryWriter(new FileStream(path, FileMode.Create)))
                    {
                        byte[] buffer = new byte[2048];
                        int length;
                        while ((length = br.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            bw.Write(buffer, 0, length);
                        }
                    }
                }
            }
        }
    }
}
