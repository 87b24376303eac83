// Stand-in for the Unity engine (UnityEngine): WWW and WWWForm (local files at once, http on a worker thread) and
// AssetBundle (here a zip archive whose entries are named by asset path).
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public sealed class WWW : IDisposable
    {
        static readonly HttpClient s_Http = new HttpClient();

        readonly string m_Url;
        volatile bool m_Done;
        byte[] m_Bytes = new byte[0];
        string m_Error;

        public WWW(string url) : this(url, (WWWForm)null)
        {
        }

        public WWW(string url, WWWForm form)
        {
            m_Url = url;
            if (url.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || url.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
            {
                Task.Run(() => Fetch(url, form == null ? null : form.Content()));
                return;
            }
            string path = url.StartsWith("file://", StringComparison.OrdinalIgnoreCase) ? url.Substring(7) : url;
            try
            {
                m_Bytes = File.ReadAllBytes(path);
            }
            catch (Exception e)
            {
                m_Error = "Couldn't open file " + path + ": " + e.Message;
            }
            m_Done = true;
        }

        async Task Fetch(string url, HttpContent content)
        {
            try
            {
                HttpResponseMessage response = content == null ? await s_Http.GetAsync(url) : await s_Http.PostAsync(url, content);
                m_Bytes = await response.Content.ReadAsByteArrayAsync();
                if (!response.IsSuccessStatusCode)
                    m_Error = (int)response.StatusCode + " " + response.ReasonPhrase;
            }
            catch (Exception e)
            {
                m_Error = e.Message;
            }
            m_Done = true;
        }

        /// <summary>
        /// The version and crc arguments are ignored and nothing is cached. Each call starts a new
        /// load, where Unity checks its cache by version and verifies the crc.
        /// </summary>
        public static WWW LoadFromCacheOrDownload(string url, int version)
        {
            return new WWW(url);
        }

        public static WWW LoadFromCacheOrDownload(string url, int version, uint crc)
        {
            return new WWW(url);
        }

        public bool isDone { get { return m_Done; } }
        /// <summary>
        /// Progress only ever jumps from 0 to 1 when the load completes; Unity reports intermediate
        /// values while downloading.
        /// </summary>
        public float progress { get { return m_Done ? 1f : 0f; } }
        public string error { get { return m_Done ? m_Error : null; } }
        public byte[] bytes { get { return m_Done ? m_Bytes : new byte[0]; } }

        public string text
        {
            get
            {
                byte[] b = bytes;
                int skip = b.Length >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF ? 3 : 0;
                return Encoding.UTF8.GetString(b, skip, b.Length - skip);
            }
        }

        public Texture2D texture
        {
            get
            {
                Texture2D tex = new Texture2D(2, 2);
                tex.LoadImage(bytes);
                return tex;
            }
        }

        public AssetBundle assetBundle
        {
            get { return m_Done && m_Error == null ? AssetBundle.FromBytes(m_Bytes) : null; }
        }

        /// <summary>
        /// Dispose does nothing here, so an http request started by the constructor keeps running.
        /// Unity's Dispose aborts the request and frees it.
        /// </summary>
        public void Dispose()
        {
        }
    }

    public sealed class WWWForm
    {
        readonly List<KeyValuePair<string, string>> m_Fields = new List<KeyValuePair<string, string>>();

        public void AddField(string fieldName, string value)
        {
            m_Fields.Add(new KeyValuePair<string, string>(fieldName, value));
        }

        public void AddField(string fieldName, int i)
        {
            AddField(fieldName, i.ToString());
        }

        internal HttpContent Content()
        {
            return new FormUrlEncodedContent(m_Fields);
        }
    }

    public sealed class AssetBundle : Object
    {
        readonly Dictionary<string, byte[]> m_Entries = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<string, Object> m_Assets = new Dictionary<string, Object>();

        /// <summary>
        /// Bundles are read as zip archives here, not in Unity's own bundle format. Data that is
        /// not a valid zip logs an error and gives null.
        /// </summary>
        internal static AssetBundle FromBytes(byte[] data)
        {
            AssetBundle bundle = new AssetBundle();
            try
            {
                using (ZipArchive zip = new ZipArchive(new MemoryStream(data), ZipArchiveMode.Read))
                {
                    foreach (ZipArchiveEntry entry in zip.Entries)
                    {
                        if (entry.FullName.EndsWith("/"))
                            continue;
                        using (Stream s = entry.Open())
                        {
                            MemoryStream ms = new MemoryStream();
                            s.CopyTo(ms);
                            bundle.m_Entries[entry.FullName] = ms.ToArray();
                        }
                    }
                }
            }
            catch (InvalidDataException)
            {
                Debug.LogError("The AssetBundle can't be loaded because it is not a valid bundle.");
                return null;
            }
            return bundle;
        }

        public static AssetBundle CreateFromFile(string path)
        {
            if (!File.Exists(path))
                return null;
            AssetBundle bundle = FromBytes(File.ReadAllBytes(path));
            if (bundle != null)
                bundle.name = Path.GetFileName(path);
            return bundle;
        }

        byte[] Find(string name, out string entryName)
        {
            foreach (KeyValuePair<string, byte[]> kv in m_Entries)
            {
                string n = kv.Key;
                string noExt = Path.ChangeExtension(n, null);
                if (string.Equals(n, name, StringComparison.OrdinalIgnoreCase) || string.Equals(noExt, name, StringComparison.OrdinalIgnoreCase)
                    || string.Equals(Path.GetFileName(noExt), name, StringComparison.OrdinalIgnoreCase))
                {
                    entryName = n;
                    return kv.Value;
                }
            }
            entryName = null;
            return null;
        }

        public Object Load(string name, Type type)
        {
            string key = type.FullName + ":" + name;
            Object o;
            if (m_Assets.TryGetValue(key, out o))
                return o;
            string entryName;
            byte[] data = Find(name, out entryName);
            // Unlike Unity, which returns null for a name the bundle lacks, a missing entry can
            // still yield a placeholder object when Resources.IsArt accepts the name and type.
            // Such a placeholder is cached like a real asset.
            if (data != null)
                o = Make(entryName, data, type);
            else if (Resources.IsArt(name, type))
                o = Resources.Placeholder(Path.GetFileName(name), type);
            if (o != null)
                m_Assets[key] = o;
            return o;
        }

        static Object Make(string entryName, byte[] data, Type type)
        {
            string name = Path.GetFileNameWithoutExtension(entryName);
            string ext = Path.GetExtension(entryName).ToLowerInvariant();
            bool image = ext == ".png" || ext == ".jpg" || ext == ".jpeg";
            if (image && type != typeof(TextAsset))
            {
                Texture2D tex = new Texture2D(2, 2);
                tex.name = name;
                tex.LoadImage(data);
                return tex;
            }
            if (type == typeof(Object) || type == typeof(TextAsset))
                return new TextAsset(name, data);
            return Resources.Placeholder(name, type);
        }

        public Object[] LoadAll()
        {
            List<Object> list = new List<Object>();
            foreach (string n in new List<string>(m_Entries.Keys))
                list.Add(Load(n, typeof(Object)));
            return list.ToArray();
        }

        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects)
            {
                foreach (Object o in m_Assets.Values)
                    o.m_Destroyed = true;
            }
            m_Assets.Clear();
            m_Entries.Clear();
        }
    }
}
