/*
 * Maps the running Unity platform to an integer code: 1 for Android, 2 for iPhone, and 3 for the
 * listed macOS, Windows and Linux editors and players.
 */
namespace ETHotfix
{
    public static class HardwareInfos
    {
        public static int GetPlatformType()
        {
            // Starts at 0, which is returned unchanged for any platform not named in the switch,
            // such as WebGL.
            var value = 0;

            // For example, running in the Windows editor matches WindowsEditor and returns 3, and
            // an Android device returns 1. A platform added to this switch needs its own case, or
            // it keeps 0.
            switch (UnityEngine.Application.platform)
            {
                case UnityEngine.RuntimePlatform.OSXEditor:
                    value = 3;
                    break;
                case UnityEngine.RuntimePlatform.OSXPlayer:
                    value = 3;
                    break;
                case UnityEngine.RuntimePlatform.WindowsPlayer:
                    value = 3;
                    break;
                case UnityEngine.RuntimePlatform.WindowsEditor:
                    value = 3;
                    break;
                case UnityEngine.RuntimePlatform.IPhonePlayer:
                    value = 2;
                    break;
                case UnityEngine.RuntimePlatform.Android:
                    value = 1;
                    break;
                case UnityEngine.RuntimePlatform.LinuxPlayer:
                    value = 3;
                    break;
                case UnityEngine.RuntimePlatform.LinuxEditor:
                    value = 3;
                    break;
            }
            return value;
        }
    }
}
