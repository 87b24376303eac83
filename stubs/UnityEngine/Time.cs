// Stand-in for the Unity engine (UnityEngine): Time, advanced by the player loop at a fixed step.
namespace UnityEngine
{
    public static class Time
    {
        static float s_Time;
        static float s_DeltaTime;
        static float s_Unscaled;
        static float s_UnscaledDelta;
        static int s_FrameCount;

        public static float timeScale = 1f;

        internal static void BeginFrame(float step)
        {
            s_FrameCount++;
            s_UnscaledDelta = step;
            s_Unscaled += step;
            s_DeltaTime = step * timeScale;
            s_Time += s_DeltaTime;
        }

        public static float time { get { return s_Time; } }
        public static float deltaTime { get { return s_DeltaTime; } }
        /// <summary>
        /// Sums the fixed steps passed to BeginFrame, unlike Unity, which reads the real clock.
        /// </summary>
        public static float realtimeSinceStartup { get { return s_Unscaled; } }
        public static int frameCount { get { return s_FrameCount; } }
    }
}
