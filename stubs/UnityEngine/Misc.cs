// Stand-in for the Unity engine (UnityEngine): GUI, Graphics, Physics and Network, which have no screen, scene
// physics or sockets here.
namespace UnityEngine
{
    public static class GUI
    {
        public static Color color = Color.white;

        public static void Label(Rect position, string text)
        {
        }
    }

    public static class GUILayout
    {
        public static void Label(string text, params GUILayoutOption[] options)
        {
        }

    }

    public sealed class GUILayoutOption
    {
    }

    public static class Graphics
    {
        public static void Blit(Texture source, RenderTexture dest)
        {
        }

        public static void DrawMesh(Mesh mesh, Matrix4x4 matrix, Material material, int layer)
        {
        }
    }

    /// <summary>No colliders are simulated: rays hit nothing.</summary>
    public static class Physics
    {
        public static RaycastHit[] RaycastAll(Ray ray)
        {
            return new RaycastHit[0];
        }

        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = new RaycastHit();
            return false;
        }

    }

    public static class Network
    {
        public static NetworkConnectionError Connect(string IP, int remotePort)
        {
            return NetworkConnectionError.ConnectionFailed;
        }
    }

    public enum NetworkConnectionError
    {
        NoError = 0,
        ConnectionFailed = 15
    }

}
