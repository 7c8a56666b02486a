// Stand-in for the Unity engine's runtime and the phone: time, randomness, the log (standard output),
// permissions (a prompt that the user answers with Allow while a coroutine waits on it) and the camera
// (one device, unless a test sets none; a texture that plays or stops).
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

    public class AsyncOperation
    {
        readonly System.Action answer;

        internal AsyncOperation(System.Action answer)
        {
            this.answer = answer;
        }

        /// <summary>
        /// The engine's wait on the operation: the user answers the prompt meanwhile.
        /// </summary>
        internal void Wait() => answer();
    }

    public static class Application
    {
        static UserAuthorization granted;

        /// <summary>
        /// Shows the prompt; it is answered only while a coroutine waits on the operation.
        /// </summary>
        public static AsyncOperation RequestUserAuthorization(UserAuthorization mode)
        {
            return new AsyncOperation(() => granted |= mode);
        }

        public static bool HasUserAuthorization(UserAuthorization mode) => (granted & mode) == mode;
    }

    public struct WebCamDevice
    {
        public string name;
    }

    public class WebCamTexture : Texture
    {
        public static WebCamDevice[] devices = { new WebCamDevice { name = "Back camera" } };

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
