// Stand-in for the Android host: Android.Content (contexts, intents, receivers, assets).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using Android.App;
using Android.Content.Res;
using Android.OS;

namespace Android.Content
{
    /// <summary>
    /// A context hands its services, assets and receivers to its application context, as a
    /// ContextWrapper does; Android.App.Application holds them.
    /// </summary>
    public abstract class Context : Java.Lang.Object
    {
        public const string UsbService = "usb";

        public abstract Context ApplicationContext { get; }

        public virtual AssetManager Assets => ApplicationContext.Assets;

        public virtual Java.Lang.Object GetSystemService(string name) => ApplicationContext.GetSystemService(name);

        /// <summary>
        /// This stub always returns null and keeps no sticky broadcasts. Android's registerReceiver
        /// returns the most recent sticky intent matching the filter, if there is one.
        /// </summary>
        public virtual Intent RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter) =>
            ((Application)ApplicationContext).Register(receiver, filter, this);

        public virtual void SendBroadcast(Intent intent) => ApplicationContext.SendBroadcast(intent);

        /// <summary>
        /// Creates the activity in this context's application and runs it through OnCreate and
        /// OnStart, as Android does when an activity is launched.
        /// </summary>
        public virtual void StartActivity(Type type)
        {
            // Here the activity is created and taken through OnCreate (with a null Bundle) and
            // OnStart on the calling thread before StartActivity returns. Android only queues the
            // launch and runs the lifecycle later on the main thread.
            var activity = (Activity)Activator.CreateInstance(type);
            ((Application)ApplicationContext).Attach(activity);
            activity.PerformCreate(null);
            activity.PerformStart();
        }
    }

    public class Intent : Java.Lang.Object
    {
        private readonly Dictionary<string, object> _extras = new Dictionary<string, object>();

        public Intent(string action)
        {
            Action = action;
        }

        public Intent(Intent original) : this(original.Action)
        {
            FillIn(original);
        }

        public string Action { get; set; }

        public Intent PutExtra(string name, bool value) => Put(name, value);

        public Intent PutExtra(string name, IParcelable value) => Put(name, value);

        public Intent PutExtra(string name, string value) => Put(name, value);

        public IParcelable GetParcelableExtra(string name) => _extras.GetValueOrDefault(name) as IParcelable;

        public bool GetBooleanExtra(string name, bool defaultValue) =>
            _extras.GetValueOrDefault(name) is bool value ? value : defaultValue;

        public string GetStringExtra(string name) => _extras.GetValueOrDefault(name) as string;

        /// <summary>Copies the other intent's extras into this one.</summary>
        public void FillIn(Intent other)
        {
            foreach (var extra in other._extras)
                _extras[extra.Key] = extra.Value;
        }

        private Intent Put(string name, object value)
        {
            _extras[name] = value;
            return this;
        }
    }

    public class IntentFilter : Java.Lang.Object
    {
        private readonly List<string> _actions = new List<string>();

        public IntentFilter(string action)
        {
            _actions.Add(action);
        }

        public void AddAction(string action) => _actions.Add(action);

        public bool MatchAction(string action) => _actions.Contains(action);
    }

    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        public abstract void OnReceive(Context context, Intent intent);
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class BroadcastReceiverAttribute : Attribute
    {
        public bool Enabled { get; set; } = true;
        public bool Exported { get; set; }
    }
}

namespace Android.Content.PM
{
    [Flags]
    public enum ConfigChanges
    {
        Orientation = 0x80,
        ScreenSize = 0x400
    }

    public enum ScreenOrientation
    {
        Unspecified = -1,
        Landscape = 0,
        Portrait = 1
    }

    public enum LaunchMode
    {
        Multiple = 0,
        SingleTop = 1,
        SingleTask = 2,
        SingleInstance = 3
    }
}

namespace Android.Content.Res
{
    /// <summary>The files packed in the app's assets; the host adds them with Add.</summary>
    public sealed class AssetManager : Java.Lang.Object
    {
        private readonly ConcurrentDictionary<string, byte[]> _files = new ConcurrentDictionary<string, byte[]>();

        public void Add(string fileName, byte[] content) => _files[fileName] = content;

        public Stream Open(string fileName) =>
            _files.TryGetValue(fileName, out var content)
                ? new MemoryStream(content, false)
                : throw new Java.IO.FileNotFoundException(fileName);
    }

    public sealed class ColorStateList : Java.Lang.Object
    {
        private ColorStateList(int defaultColor)
        {
            DefaultColor = defaultColor;
        }

        public int DefaultColor { get; }

        public static ColorStateList ValueOf(global::Android.Graphics.Color color) => new ColorStateList(color.ToArgb());
    }
}
