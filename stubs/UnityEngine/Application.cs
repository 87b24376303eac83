// Stand-in for the Unity engine (UnityEngine): Application (folders set by the host, scene loads, quit) and
// the platform enums.
using System;

namespace UnityEngine
{
    public static class Application
    {
        internal static string s_PersistentDataPath = "";
        internal static string s_StreamingAssetsPath = "";

        public static string persistentDataPath { get { return s_PersistentDataPath; } }
        public static string streamingAssetsPath { get { return s_StreamingAssetsPath; } }

        /// <summary>
        /// Always LinuxPlayer whatever the host runs on, while Unity reports the platform actually
        /// running.
        /// </summary>
        public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
        public static bool isEditor { get { return false; } }
        public static bool isPlaying { get { return true; } }
        public static NetworkReachability internetReachability { get { return NetworkReachability.ReachableViaLocalAreaNetwork; } }

        /// <summary>Scenes are not written: the load destroys what DontDestroyOnLoad does not keep, at the end of the frame.</summary>
        public static AsyncOperation LoadLevelAsync(string levelName)
        {
            AsyncOperation op = new AsyncOperation();
            EngineLoop.QueueLevel(levelName, op);
            return op;
        }

        public static void Quit()
        {
            EngineLoop.QuitRequested = true;
        }

        /// <summary>
        /// Only logs the URL, while Unity opens it in the system's browser or handler.
        /// </summary>
        public static void OpenURL(string url)
        {
            Debug.Log("Application.OpenURL: " + url);
        }
    }

    public enum RuntimePlatform
    {
        OSXEditor = 0,
        OSXPlayer = 1,
        WindowsPlayer = 2,
        WindowsEditor = 7,
        IPhonePlayer = 8,
        Android = 11,
        LinuxPlayer = 13
    }

    public enum NetworkReachability
    {
        NotReachable = 0,
        ReachableViaCarrierDataNetwork = 1,
        ReachableViaLocalAreaNetwork = 2
    }

    public static class Screen
    {
        public static int width = 960;
        public static int height = 640;
        public static int sleepTimeout;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class QualitySettings
    {
        public static int vSyncCount;
    }

    public static class SystemInfo
    {
        public static string deviceModel { get { return "PC"; } }
        public static string operatingSystem { get { return Environment.OSVersion.ToString(); } }

        public static string deviceUniqueIdentifier
        {
            get
            {
                // A stable identifier of this machine, as the device id is on a phone.
                uint h = 2166136261;
                foreach (char c in Environment.MachineName)
                    h = (h ^ c) * 16777619;
                return h.ToString("x8");
            }
        }
    }

    public static class Caching
    {
        public static bool ready { get { return true; } }
    }

    public static class LayerMask
    {
        static readonly string[] s_Builtin = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };
        static readonly System.Collections.Generic.List<string> s_Layers = new System.Collections.Generic.List<string>(s_Builtin);

        /// <summary>Layers are project settings; a name not yet seen gets the next free number.</summary>
        public static int NameToLayer(string layerName)
        {
            // Unity returns -1 for a layer name the project does not define, while this stub gives
            // an unknown name the next number from 8 up and returns -1 only once 32 are taken.
            int i = s_Layers.IndexOf(layerName);
            if (i >= 0)
                return i;
            if (s_Layers.Count < 8)
                s_Layers.AddRange(new string[8 - s_Layers.Count]);
            if (s_Layers.Count >= 32)
                return -1;
            s_Layers.Add(layerName);
            return s_Layers.Count - 1;
        }
    }
}
