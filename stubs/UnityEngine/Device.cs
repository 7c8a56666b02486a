// Stand-in for the Unity engine's runtime and the phone: time, randomness, the log (standard output),
// permissions (granted as a user who taps Allow) and the camera (one device; a texture that plays or stops).
namespace UnityEngine
{
    public static class Random
    {
        static readonly System.Random random = new System.Random();

        /// <summary>
        /// The upper bound is excluded.
        /// </summary>
        public static int Range(int min, int max) => random.Next(min, max);
    }

    public static class Time
    {
        public static float timeScale = 1f;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            System.Console.WriteLine(message);
        }
    }

    [System.Flags]
    public enum UserAuthorization
    {
        WebCam = 1,
        Microphone = 2
    }

    public static class Application
    {
        static UserAuthorization granted;

        public static void RequestUserAuthorization(UserAuthorization mode)
        {
            granted |= mode;
        }

        public static bool HasUserAuthorization(UserAuthorization mode) => (granted & mode) == mode;
    }

    public struct WebCamDevice
    {
        public string name;
    }

    public class WebCamTexture : Texture
    {
        public static WebCamDevice[] devices => new[] { new WebCamDevice { name = "Back camera" } };

        public bool isPlaying { get; private set; }

        public WebCamTexture(string deviceName, int requestedWidth, int requestedHeight, int requestedFPS)
        {
            name = deviceName;
        }

        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }
}
