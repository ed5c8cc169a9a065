// Stand-in for Android's Android.OS: the device's API level, S unless set.
namespace Android.OS
{
    public enum BuildVersionCodes
    {
        R = 30,
        S = 31
    }

    public static class Build
    {
        public static class VERSION
        {
            /// <summary>
            /// Settable here; on Android SdkInt is read-only.
            /// </summary>
            public static BuildVersionCodes SdkInt { get; set; } = BuildVersionCodes.S;
        }
    }
}
