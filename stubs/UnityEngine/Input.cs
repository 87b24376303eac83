// Stand-in for the Unity engine (UnityEngine): Input, KeyCode and Touch. There is no keyboard or mouse; the touches
// are those the host's touch screen gives (SetTouches), read by the scripts frame by frame.
namespace UnityEngine
{
    public static class Input
    {
        public static Vector3 mousePosition { get { return Vector3.zero; } }
        static Touch[] s_Touches = new Touch[0];

        /// <summary>The fingers on the screen this frame.</summary>
        public static Touch[] touches { get { return (Touch[])s_Touches.Clone(); } }

        /// <summary>The host's part: the touches that the frames from now on see, until it sets others.</summary>
        public static void SetTouches(params Touch[] touches)
        {
            s_Touches = touches ?? new Touch[0];
        }

        public static bool GetKeyDown(KeyCode key) { return false; }
        public static bool GetMouseButton(int button) { return false; }
        public static bool GetMouseButtonDown(int button) { return false; }
        public static bool GetMouseButtonUp(int button) { return false; }

    }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public TouchPhase phase { get; set; }
    }

    public enum TouchPhase
    {
        Began = 0,
        Moved = 1,
        Stationary = 2,
        Ended = 3
    }

    public enum KeyCode
    {
        Escape = 27,
        KeypadEnter = 271,
        Home = 278
    }
}
