// Stand-in for the Android host: Android.App (the application, activities, pending intents).
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.Res;
using Android.Hardware.Usb;
using Android.OS;
using Android.Widget;

namespace Android.App
{
    /// <summary>
    /// The application context: it holds the system services, the assets, the registered
    /// receivers and what the app showed (activities, toasts, opened addresses).
    /// </summary>
    public class Application : Context
    {
        private readonly List<(BroadcastReceiver Receiver, IntentFilter Filter, Context Owner)> _receivers =
            new List<(BroadcastReceiver, IntentFilter, Context)>();

        private readonly UsbManager _usbManager = new UsbManager();

        /// <summary>The running application; a host or test may put a fresh one in place.</summary>
        public static Context Context { get; set; } = new Application();

        public override Context ApplicationContext => this;

        public override AssetManager Assets { get; } = new AssetManager();

        public IList<Activity> Activities { get; } = new List<Activity>();

        public IList<Toast> Toasts { get; } = new List<Toast>();

        public IList<Uri> OpenedUris { get; } = new List<Uri>();

        public override Java.Lang.Object GetSystemService(string name) => name == UsbService ? _usbManager : null;

        public override Intent RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter) => Register(receiver, filter, this);

        /// <summary>Delivers the intent to every receiver registered for its action.</summary>
        public override void SendBroadcast(Intent intent)
        {
            List<(BroadcastReceiver Receiver, IntentFilter Filter, Context Owner)> receivers;
            lock (_receivers)
                receivers = _receivers.FindAll(r => r.Filter.MatchAction(intent.Action));
            foreach (var registration in receivers)
                registration.Receiver.OnReceive(registration.Owner, intent);
        }

        internal Intent Register(BroadcastReceiver receiver, IntentFilter filter, Context owner)
        {
            lock (_receivers)
                _receivers.Add((receiver, filter, owner));
            return null;
        }

        internal void Attach(Activity activity)
        {
            activity.Application = this;
            lock (Activities)
                Activities.Add(activity);
        }
    }

    public class Activity : Context
    {
        public string Title { get; set; }

        public Application Application { get; internal set; }

        public override Context ApplicationContext => Application ?? App.Application.Context;

        /// <summary>The system's call into OnCreate when it launches the activity.</summary>
        public void PerformCreate(Bundle savedInstanceState) => OnCreate(savedInstanceState);

        /// <summary>The system's call into OnStart once the activity is created.</summary>
        public void PerformStart() => OnStart();

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnStart()
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Theme { get; set; }
        public string Icon { get; set; }
        public bool MainLauncher { get; set; }
        public bool NoHistory { get; set; }
        public global::Android.Content.PM.ConfigChanges ConfigurationChanges { get; set; }
        public global::Android.Content.PM.ScreenOrientation ScreenOrientation { get; set; }
        public global::Android.Content.PM.LaunchMode LaunchMode { get; set; }
    }

    [Flags]
    public enum PendingIntentFlags
    {
        Mutable = 1 << 25,
        Immutable = 1 << 26
    }

    public sealed class PendingIntent : Java.Lang.Object
    {
        private readonly Context _context;
        private readonly Intent _intent;
        private readonly PendingIntentFlags _flags;

        private PendingIntent(Context context, Intent intent, PendingIntentFlags flags)
        {
            _context = context;
            _intent = intent;
            _flags = flags;
        }

        public static PendingIntent GetBroadcast(Context context, int requestCode, Intent intent, PendingIntentFlags flags) =>
            new PendingIntent(context, intent, flags);

        /// <summary>Broadcasts the intent, with the sender's extras unless it was made immutable.</summary>
        public void Send(Intent fillIn)
        {
            var intent = new Intent(_intent);
            if (fillIn != null && !_flags.HasFlag(PendingIntentFlags.Immutable))
                intent.FillIn(fillIn);
            _context.SendBroadcast(intent);
        }
    }
}
