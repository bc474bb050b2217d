// Stand-in for the Android host: Android.Runtime, AndroidX's splash screen and Akavache's SQLite cache.
using System;
using System.Reactive.Concurrency;

namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        // The app is one assembly here, so its resource ids are already final.
        public static void UpdateIdValues()
        {
        }
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class PreserveAttribute : Attribute
    {
        public bool AllMembers;
        public bool Conditional;
    }
}

namespace AndroidX.Core.SplashScreen
{
    public sealed class SplashScreen
    {
        private SplashScreen(global::Android.App.Activity activity)
        {
            Activity = activity;
        }

        public global::Android.App.Activity Activity { get; }

        // On a device this swaps the splash theme for the activity's own; there is no theme here.
        public static SplashScreen InstallSplashScreen(global::Android.App.Activity activity) => new SplashScreen(activity);
    }
}

namespace Akavache.Sqlite3
{
    public class SQLitePersistentBlobCache
    {
        public SQLitePersistentBlobCache(string databaseFile, IScheduler scheduler = null)
        {
            DatabaseFile = databaseFile;
        }

        public string DatabaseFile { get; }
    }
}
