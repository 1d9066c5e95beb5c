// Stand-in for ZXing.Net.Mobile.Forms.Android: set-up of the scanner views and the hand-off of
// the camera permission's answer.
using Android.Content.PM;

namespace ZXing.Net.Mobile.Forms.Android
{
    public static class Platform
    {
        public static bool IsInitialized { get; private set; }

        public static void Init() => IsInitialized = true;
    }

    public static class PermissionsHandler
    {
        /// <summary>Whether the camera may be used, as the last answer said.</summary>
        public static bool CameraGranted { get; private set; } = true;

        public static void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
            for (int i = 0; i < permissions.Length; i++)
                if (permissions[i] == global::Android.Manifest.Permission.Camera)
                    CameraGranted = grantResults[i] == Permission.Granted;
        }
    }
}
