// Stand-in for the Unity engine (UnityEngine): assets as plain data holders (textures, materials, shaders, text,
// sprites, meshes, clips).
using System;
using System.Collections.Generic;
using System.Text;

namespace UnityEngine
{
    public class Texture : Object
    {
        internal int m_Width;
        internal int m_Height;

        public virtual int width { get { return m_Width; } set { m_Width = value; } }
        public virtual int height { get { return m_Height; } set { m_Height = value; } }
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height)
        {
            m_Width = width;
            m_Height = height;
        }

        /// <summary>
        /// The format and mipmap arguments are ignored.
        /// </summary>
        public Texture2D(int width, int height, TextureFormat format, bool mipmap) : this(width, height)
        {
        }

        /// <summary>Takes PNG or JPG data; the size is read from the image header.</summary>
        public bool LoadImage(byte[] data)
        {
            // Only the width and height are read. Unlike Unity, which loads the pixels into the
            // texture, this keeps no image data.
            if (data == null || data.Length < 24)
                return false;
            if (data[0] == 0x89 && data[1] == (byte)'P' && data[2] == (byte)'N' && data[3] == (byte)'G')
            {
                m_Width = (data[16] << 24) | (data[17] << 16) | (data[18] << 8) | data[19];
                m_Height = (data[20] << 24) | (data[21] << 16) | (data[22] << 8) | data[23];
                return true;
            }
            if (data[0] == 0xFF && data[1] == 0xD8)
            {
                int i = 2;
                while (i + 9 < data.Length)
                {
                    if (data[i] != 0xFF)
                    {
                        i++;
                        continue;
                    }
                    byte marker = data[i + 1];
                    int len = (data[i + 2] << 8) | data[i + 3];
                    if (marker >= 0xC0 && marker <= 0xC3)
                    {
                        m_Height = (data[i + 5] << 8) | data[i + 6];
                        m_Width = (data[i + 7] << 8) | data[i + 8];
                        return true;
                    }
                    i += 2 + len;
                }
            }
            return false;
        }

    }

    public class RenderTexture : Texture
    {
    }

    public enum TextureFormat
    {
        RGBA32 = 4
    }

    public sealed class Shader : Object
    {
        static readonly Dictionary<string, Shader> s_Shaders = new Dictionary<string, Shader>();

        /// <summary>Shaders are engine content: every name gives one shader object of that name.</summary>
        public static Shader Find(string name)
        {
            // Unity's Find gives null for a name it does not know.
            Shader s;
            if (!s_Shaders.TryGetValue(name, out s))
            {
                s = new Shader();
                s.name = name;
                s_Shaders[name] = s;
            }
            return s;
        }
    }

    public class Material : Object
    {
        readonly Dictionary<string, Texture> m_Textures = new Dictionary<string, Texture>();
        readonly Dictionary<string, Color> m_Colors = new Dictionary<string, Color>();
        readonly Dictionary<string, Vector2> m_Scales = new Dictionary<string, Vector2>();
        readonly Dictionary<string, float> m_Floats = new Dictionary<string, float>();

        /// <summary>
        /// The shader is not kept, though a Unity material holds its shader.
        /// </summary>
        public Material(Shader shader)
        {
        }

        public Material(Material source)
        {
            name = source.name;
            m_Textures = new Dictionary<string, Texture>(source.m_Textures);
            m_Colors = new Dictionary<string, Color>(source.m_Colors);
            m_Scales = new Dictionary<string, Vector2>(source.m_Scales);
            m_Floats = new Dictionary<string, float>(source.m_Floats);
        }

        public Texture mainTexture
        {
            get { return GetTexture("_MainTex"); }
            set { SetTexture("_MainTex", value); }
        }

        public Vector2 mainTextureScale
        {
            get { return GetTextureScale("_MainTex"); }
            set { SetTextureScale("_MainTex", value); }
        }

        public Texture GetTexture(string propertyName)
        {
            Texture t;
            return m_Textures.TryGetValue(propertyName, out t) ? t : null;
        }

        public void SetTexture(string propertyName, Texture texture)
        {
            m_Textures[propertyName] = texture;
        }

        public Vector2 GetTextureScale(string propertyName)
        {
            Vector2 v;
            return m_Scales.TryGetValue(propertyName, out v) ? v : Vector2.one;
        }

        public void SetTextureScale(string propertyName, Vector2 scale)
        {
            m_Scales[propertyName] = scale;
        }

        public void SetColor(string propertyName, Color color)
        {
            m_Colors[propertyName] = color;
        }

    }

    public class TextAsset : Object
    {
        readonly byte[] m_Bytes;

        internal TextAsset(string name, byte[] bytes)
        {
            this.name = name;
            m_Bytes = bytes;
        }

        public byte[] bytes
        {
            get { return m_Bytes; }
        }

        public string text
        {
            get
            {
                int skip = m_Bytes.Length >= 3 && m_Bytes[0] == 0xEF && m_Bytes[1] == 0xBB && m_Bytes[2] == 0xBF ? 3 : 0;
                return Encoding.UTF8.GetString(m_Bytes, skip, m_Bytes.Length - skip);
            }
        }

        public override string ToString()
        {
            return text;
        }
    }

    public sealed class Sprite : Object
    {
        Texture2D m_Texture;
        Rect m_Rect;

        internal Sprite(Texture2D texture, Rect rect)
        {
            m_Texture = texture;
            m_Rect = rect;
        }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsToUnits)
        {
            // The pivot and pixelsToUnits arguments are ignored.
            return new Sprite(texture, rect);
        }

        public Texture2D texture { get { return m_Texture; } }
        public Rect textureRect { get { return m_Rect; } }
    }

    public sealed class Mesh : Object
    {
        int[] m_Indices = new int[0];

        public Vector3[] vertices = new Vector3[0];
        public Vector2[] uv = new Vector2[0];
        public Color32[] colors32 = new Color32[0];
        public Bounds bounds;

        public int[] triangles
        {
            get { return m_Indices; }
            // Unity recalculates the bounds when triangles are set. Here the bounds change only
            // through RecalculateBounds.
            set { m_Indices = value; }
        }

        public void MarkDynamic()
        {
        }

        public void SetIndices(int[] indices, MeshTopology topology, int submesh)
        {
            m_Indices = indices;
        }

        public void RecalculateBounds()
        {
            if (vertices.Length == 0)
            {
                bounds = new Bounds();
                return;
            }
            Bounds b = new Bounds(vertices[0], Vector3.zero);
            foreach (Vector3 v in vertices)
                b.Encapsulate(v);
            bounds = b;
        }

        public void RecalculateNormals()
        {
        }
    }

    public enum MeshTopology
    {
        Triangles = 0
    }

    public sealed class AnimationClip : Object
    {
        public float length;
    }

    public sealed class AudioClip : Object
    {
    }
}
