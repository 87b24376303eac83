// Stand-in for the Unity engine (UnityEngine): GUI, Graphics, Physics and Network, which have no screen, scene
// physics or sockets here.
namespace UnityEngine
{
    /// <summary>
    /// GUI, GUILayout, Graphics and MaterialPropertyBlock take their arguments and draw or store
    /// nothing; Physics tests rays only against enabled BoxColliders, and Network never connects.
    /// </summary>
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

        public static void DrawMesh(Mesh mesh, Matrix4x4 matrix, Material material, int layer, Camera camera, int submeshIndex, MaterialPropertyBlock properties)
        {
        }
    }

    /// <summary>Per-draw values that a DrawMesh call takes in place of its material's.</summary>
    public sealed class MaterialPropertyBlock
    {
        public void SetColor(string name, Color value)
        {
        }
    }

    /// <summary>Rays against the enabled BoxColliders of the active scene objects (each box in its object's space).</summary>
    public static class Physics
    {
        /// <summary>
        /// Only BoxColliders are tested, with no layer mask or length limit, unlike Unity, which
        /// casts against every kind of collider.
        /// </summary>
        public static RaycastHit[] RaycastAll(Ray ray)
        {
            System.Collections.Generic.List<RaycastHit> hits = new System.Collections.Generic.List<RaycastHit>();
            foreach (Object o in Object.FindObjectsOfType(typeof(BoxCollider)))
            {
                BoxCollider box = (BoxCollider)o;
                float distance;
                if (box.enabled && HitBox(box, ray, out distance))
                    hits.Add(new RaycastHit(box, distance));
            }
            return hits.ToArray();
        }

        /// <summary>The nearest hit.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = new RaycastHit();
            bool hit = false;
            foreach (RaycastHit h in RaycastAll(ray))
            {
                if (!hit || h.distance < hitInfo.distance)
                    hitInfo = h;
                hit = true;
            }
            return hit;
        }

        /// <summary>Where the ray enters the box (slabs in the box's local space), as a distance along the ray.</summary>
        static bool HitBox(BoxCollider box, Ray ray, out float distance)
        {
            Transform t = box.transform;
            Vector3 origin = t.InverseTransformPoint(ray.origin);
            Vector3 dir = t.InverseTransformPoint(ray.origin + ray.direction) - origin;
            Vector3 min = box.center - box.size * 0.5f;
            Vector3 max = box.center + box.size * 0.5f;
            // Because near starts at 0, a ray that starts inside a box hits it at distance 0,
            // unlike Unity, whose raycasts miss colliders that contain the ray's origin.
            float near = 0f;
            float far = float.MaxValue;
            distance = 0f;
            for (int axis = 0; axis < 3; axis++)
            {
                if (System.Math.Abs(Axis(dir, axis)) < 1E-06f)
                {
                    if (Axis(origin, axis) < System.Math.Min(Axis(min, axis), Axis(max, axis)) || Axis(origin, axis) > System.Math.Max(Axis(min, axis), Axis(max, axis)))
                        return false;
                    continue;
                }
                float a = (Axis(min, axis) - Axis(origin, axis)) / Axis(dir, axis);
                float b = (Axis(max, axis) - Axis(origin, axis)) / Axis(dir, axis);
                near = System.Math.Max(near, System.Math.Min(a, b));
                far = System.Math.Min(far, System.Math.Max(a, b));
                if (near > far)
                    return false;
            }
            distance = near;
            return true;
        }

        static float Axis(Vector3 v, int axis)
        {
            return axis == 0 ? v.x : axis == 1 ? v.y : v.z;
        }
    }

    public static class Network
    {
        /// <summary>
        /// This always returns ConnectionFailed without trying to connect, unlike Unity, which
        /// starts a real connection.
        /// </summary>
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
