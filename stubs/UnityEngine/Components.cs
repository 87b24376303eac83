// Stand-in for the Unity engine (UnityEngine): built-in components as plain data holders (renderers, camera,
// colliders, animation, particles, audio, light).
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Renderer : Component
    {
        Material[] m_Materials = new Material[0];

        public bool enabled = true;
        public int sortingOrder;
        public int sortingLayerID;
        public string sortingLayerName = "Default";
        public bool castShadows;
        public bool receiveShadows;

        public Material sharedMaterial
        {
            get { return m_Materials.Length > 0 ? m_Materials[0] : null; }
            set { m_Materials = new Material[] { value }; }
        }

        public Material material
        {
            get { return sharedMaterial; }
            set { sharedMaterial = value; }
        }

        public Material[] sharedMaterials
        {
            get { return m_Materials; }
            set { m_Materials = value ?? new Material[0]; }
        }

        public Material[] materials
        {
            get { return m_Materials; }
            set { m_Materials = value ?? new Material[0]; }
        }

        public Bounds bounds
        {
            get
            {
                MeshFilter mf = GetComponent<MeshFilter>();
                Bounds b = mf != null && mf.sharedMesh != null ? mf.sharedMesh.bounds : new Bounds();
                return new Bounds(transform.TransformPoint(b.center), Vector3.Scale(b.size, transform.lossyScale));
            }
        }

        public bool isVisible
        {
            get { return enabled && gameObject.activeInHierarchy; }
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

    public class ParticleRenderer : Renderer
    {
    }

    public sealed class MeshFilter : Component
    {
        Mesh m_Mesh;

        public Mesh mesh
        {
            get
            {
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
        public float nearClipPlane = 0.3f;
        public float farClipPlane = 1000f;
        public float depth;
        public int cullingMask = -1;
        public Color backgroundColor = Color.black;
        public CameraClearFlags clearFlags;
        public Rect rect = new Rect(0f, 0f, 1f, 1f);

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

        public static Camera current
        {
            get { return main; }
        }

        public static Camera[] allCameras
        {
            get
            {
                List<Camera> list = new List<Camera>();
                foreach (Object o in Object.FindObjectsOfType(typeof(Camera)))
                {
                    if (((Camera)o).enabled)
                        list.Add((Camera)o);
                }
                return list.ToArray();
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

        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            return ScreenToWorldPoint(new Vector3(position.x * Screen.width, position.y * Screen.height, position.z));
        }

        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 s = WorldToScreenPoint(position);
            return new Vector3(s.x / Screen.width, s.y / Screen.height, s.z);
        }

        public Vector3 ScreenToViewportPoint(Vector3 position)
        {
            return new Vector3(position.x / Screen.width, position.y / Screen.height, position.z);
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            return new Ray(ScreenToWorldPoint(new Vector3(position.x, position.y, 0f)), transform.forward);
        }

        public void Render()
        {
        }
    }

    public enum CameraClearFlags
    {
        Skybox = 1,
        Color = 2,
        SolidColor = 2,
        Depth = 3,
        Nothing = 4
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

    public class SphereCollider : Collider
    {
        public Vector3 center;
        public float radius = 0.5f;
    }

    public class Rigidbody : Component
    {
        public bool isKinematic;
        public bool useGravity = true;
    }

    public sealed class AnimationState
    {
        public string name;
        public float speed = 1f;
        public float time;
        public float weight;
        public bool enabled;
        public WrapMode wrapMode;
        public AnimationClip clip;
        public float length { get { return clip == null ? 0f : clip.length; } }
    }

    /// <summary>Keeps the clips and their states; nothing is played.</summary>
    public sealed class Animation : Behaviour, IEnumerable
    {
        readonly Dictionary<string, AnimationState> m_States = new Dictionary<string, AnimationState>();

        public AnimationClip clip;
        public bool playAutomatically = true;
        public WrapMode wrapMode;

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
            s.name = newName;
            s.clip = clip;
            m_States[newName] = s;
        }

        public bool isPlaying { get { return false; } }

        public bool Play() { return clip != null; }
        public bool Play(string animation) { return m_States.ContainsKey(animation); }
        public bool Play(string animation, PlayMode mode) { return m_States.ContainsKey(animation); }
        public bool Play(PlayMode mode) { return clip != null; }
        public void CrossFade(string animation) { }
        public void CrossFade(string animation, float fadeLength) { }
        public void Stop() { }
        public void Stop(string name) { }
        public void Sample() { }
        public bool IsPlaying(string name) { return false; }

        public IEnumerator GetEnumerator()
        {
            return m_States.Values.GetEnumerator();
        }
    }

    public enum PlayMode
    {
        StopSameLayer = 0,
        StopAll = 4
    }

    /// <summary>Holds its settings; no particles are simulated.</summary>
    public sealed class ParticleSystem : Component
    {
        public float startSize = 1f;
        public float startSpeed = 1f;
        public float startLifetime = 1f;
        public Color startColor = Color.white;
        public float duration = 1f;
        public bool loop = true;
        public float playbackSpeed = 1f;
        public bool playOnAwake = true;
        public bool enableEmission = true;
        public float emissionRate = 10f;

        public bool isPlaying { get { return false; } }
        public bool isStopped { get { return true; } }

        public void Play() { }
        public void Play(bool withChildren) { }
        public void Stop() { }
        public void Stop(bool withChildren) { }
        public void Pause() { }
        public void Clear() { }
        public void Simulate(float t) { }
    }

    /// <summary>Holds its settings; there is no sound device.</summary>
    public sealed class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;
        public float pitch = 1f;
        public bool loop;
        public bool mute;
        public bool playOnAwake = true;

        public bool isPlaying { get { return false; } }

        public void Play() { }
        public void Stop() { }
        public void Pause() { }
        public void PlayOneShot(AudioClip clip) { }
        public void PlayOneShot(AudioClip clip, float volumeScale) { }
    }

    public sealed class AudioListener : Behaviour
    {
        public static float volume = 1f;
        public static bool pause;
    }

    public sealed class Light : Behaviour
    {
        public Color color = Color.white;
        public float intensity = 1f;
        public float range = 10f;
    }
}
