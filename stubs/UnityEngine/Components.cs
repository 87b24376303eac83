// Stand-in for the Unity engine (UnityEngine): built-in components as plain data holders (renderers, camera,
// colliders, animation, particles, audio).
using System.Collections.Generic;

namespace UnityEngine
{
    public class Renderer : Component
    {
        Material m_Material;

        public bool enabled = true;
        public int sortingOrder;

        public Material sharedMaterial
        {
            get { return m_Material; }
            set { m_Material = value; }
        }

        public Material material
        {
            // Unity gives the renderer its own copy of the shared material on first read. Here
            // this is the shared material itself, so a change reaches every renderer that shares
            // it.
            get { return m_Material; }
            set { m_Material = value; }
        }

        public Bounds bounds
        {
            get
            {
                MeshFilter mf = GetComponent<MeshFilter>();
                Bounds b = mf != null && mf.sharedMesh != null ? mf.sharedMesh.bounds : new Bounds();
                // Rotation is ignored, and only a MeshFilter mesh counts, so a SpriteRenderer gets
                // zero size. Unity boxes the rotated bounds and uses a sprite's own bounds.
                return new Bounds(transform.TransformPoint(b.center), Vector3.Scale(b.size, transform.lossyScale));
            }
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public sealed class MeshFilter : Component
    {
        Mesh m_Mesh;

        public Mesh mesh
        {
            get
            {
                // Unity copies the shared mesh on first read. Here mesh is the sharedMesh object
                // itself, and a new mesh is made only when none is set.
                if (m_Mesh == null)
                    m_Mesh = new Mesh();
                return m_Mesh;
            }
            set { m_Mesh = value; }
        }

        public Mesh sharedMesh
        {
            get { return m_Mesh; }
            set { m_Mesh = value; }
        }
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 1f;
        public bool orthographic;
        public float fieldOfView = 60f;

        public bool isOrthoGraphic
        {
            get { return orthographic; }
            set { orthographic = value; }
        }

        /// <summary>The first enabled camera tagged "MainCamera".</summary>
        public static Camera main
        {
            get
            {
                foreach (Object o in Object.FindObjectsOfType(typeof(Camera)))
                {
                    Camera c = (Camera)o;
                    if (c.enabled && c.gameObject.tag == "MainCamera")
                        return c;
                }
                return null;
            }
        }

        float Height
        {
            get { return orthographic ? orthographicSize : Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad) * 10f; }
        }

        // Orthographic mapping: the screen centre is the camera's position, half the screen height is orthographicSize.
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float unit = Height * 2f / Screen.height;
            Vector3 local = new Vector3((position.x - Screen.width * 0.5f) * unit, (position.y - Screen.height * 0.5f) * unit, position.z);
            return transform.TransformPoint(local);
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            float unit = Height * 2f / Screen.height;
            Vector3 local = transform.InverseTransformPoint(position);
            return new Vector3(local.x / unit + Screen.width * 0.5f, local.y / unit + Screen.height * 0.5f, local.z);
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            return new Ray(ScreenToWorldPoint(new Vector3(position.x, position.y, 0f)), transform.forward);
        }
    }

    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
    }

    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;
    }

    public sealed class AnimationState
    {
        internal AnimationClip m_Clip;

        public float speed = 1f;

        public float length
        {
            get { return m_Clip == null ? 0f : m_Clip.length; }
        }
    }

    /// <summary>Keeps the names of its clips; nothing is played.</summary>
    public sealed class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationState> m_States = new Dictionary<string, AnimationState>();

        public AnimationState this[string name]
        {
            get
            {
                AnimationState s;
                return m_States.TryGetValue(name, out s) ? s : null;
            }
        }

        public void AddClip(AnimationClip clip, string newName)
        {
            AnimationState s = new AnimationState();
            s.m_Clip = clip;
            m_States[newName] = s;
        }

        public bool Play(string animation, PlayMode mode)
        {
            return m_States.ContainsKey(animation);
        }

        public void CrossFade(string animation, float fadeLength)
        {
        }
    }

    public enum PlayMode
    {
        StopSameLayer = 0
    }

    /// <summary>Holds its settings; no particles are simulated.</summary>
    public sealed class ParticleSystem : Component
    {
        public float startSize = 1f;
    }

    /// <summary>Holds its settings; there is no sound device, so nothing is ever playing.</summary>
    public sealed class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;

        bool m_Playing;

        /// <summary>Playing from Play until Stop (a blank clip has no length to end it).</summary>
        public bool isPlaying { get { return m_Playing; } }

        public void Play() { m_Playing = clip != null; }
        public void Stop() { m_Playing = false; }
    }
}
