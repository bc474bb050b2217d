// Stand-in for the Android host: Android.OS.
namespace Android.OS
{
    public sealed class Bundle : Java.Lang.Object
    {
    }

    public interface IParcelable
    {
    }

    public enum BuildVersionCodes
    {
        Lollipop = 21,
        M = 23,
        N = 24,
        O = 26,
        P = 28,
        Q = 29,
        R = 30,
        S = 31,
        Tiramisu = 33,
        UpsideDownCake = 34
    }

    public static class Build
    {
        public static class VERSION
        {
            // The Android version of the device this host plays; a host or test may change it.
            public static BuildVersionCodes SdkInt { get; set; } = BuildVersionCodes.S;
        }
    }
}
