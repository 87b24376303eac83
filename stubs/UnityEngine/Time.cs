// Stand-in for the Unity engine (UnityEngine): Time, advanced by the player loop at a fixed step.
namespace UnityEngine
{
    public static class Time
    {
        static float s_Time;
        static float s_DeltaTime;
        static float s_Unscaled;
        static float s_UnscaledDelta;
        static float s_LevelLoadTime;
        static int s_FrameCount;

        public static float timeScale = 1f;
        public static float fixedDeltaTime = 0.02f;
        public static float maximumDeltaTime = 0.333333343f;
        public static int captureFramerate;

        internal static void BeginFrame(float step)
        {
            s_FrameCount++;
            s_UnscaledDelta = step;
            s_Unscaled += step;
            s_DeltaTime = step * timeScale;
            s_Time += s_DeltaTime;
        }

        internal static void LevelLoaded()
        {
            s_LevelLoadTime = s_Time;
        }

        public static float time { get { return s_Time; } }
        public static float deltaTime { get { return s_DeltaTime; } }
        public static float smoothDeltaTime { get { return s_DeltaTime; } }
        public static float unscaledTime { get { return s_Unscaled; } }
        public static float unscaledDeltaTime { get { return s_UnscaledDelta; } }
        public static float realtimeSinceStartup { get { return s_Unscaled; } }
        public static float timeSinceLevelLoad { get { return s_Time - s_LevelLoadTime; } }
        public static float fixedTime { get { return s_Time; } }
        public static int frameCount { get { return s_FrameCount; } }
    }
}
