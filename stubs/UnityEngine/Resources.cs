// Stand-in for the Unity engine (UnityEngine): Resources, loading from the project's Resources folder. Text files
// come back as TextAsset, images as Texture2D, a plain prefab file (<path>.prefab) as a GameObject template. A view
// (prefab) or text that is not here comes back as null, as in Unity; missing art (a texture, sprite, atlas, material,
// sound, font, animation, or an effect under Effect/) comes back as a blank placeholder.
//
// A plain prefab file holds one line per GameObject, its indentation giving its depth under the first line:
//   Name: ComponentType, ComponentType; field=value, field=value
// Components are added by type name, as AddComponent(string) does. A field of one of them is set to the GameObject
// or component at a path under the root ("." the root itself), or to a plain value (a Vector4 as four numbers between
// spaces); "tag=Name" is the GameObject's tag. "#" starts a comment line. A leading "!" before a name saves that
// GameObject inactive.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Resources
    {
        internal static string s_Root = "";
        internal static readonly Dictionary<string, Object> s_Loaded = new Dictionary<string, Object>();
        static readonly string[] s_TextExtensions = { ".txt", ".xml", ".bytes", ".json", ".csv", ".html", ".htm", ".yaml", ".fnt" };
        static readonly string[] s_ImageExtensions = { ".png", ".jpg", ".jpeg" };

        public static Object Load(string path)
        {
            return Load(path, typeof(Object));
        }

        public static Object Load(string path, Type systemTypeInstance)
        {
            if (path == null)
                return null;
            string key = systemTypeInstance.FullName + ":" + path;
            Object found;
            if (s_Loaded.TryGetValue(key, out found) && found != null)
                return found;
            found = LoadFile(Path.Combine(s_Root, path), path, systemTypeInstance);
            if (found == null && IsArt(path, systemTypeInstance))
                found = Placeholder(Path.GetFileName(path), systemTypeInstance);
            if (found != null)
                s_Loaded[key] = found;
            return found;
        }

        public static T[] LoadAll<T>(string path) where T : Object
        {
            Object[] all = LoadAll(path, typeof(T));
            T[] result = new T[all.Length];
            for (int i = 0; i < all.Length; i++)
                result[i] = (T)all[i];
            return result;
        }

        public static Object[] LoadAll(string path, Type systemTypeInstance)
        {
            List<Object> list = new List<Object>();
            string full = Path.Combine(s_Root, path);
            List<string> files = new List<string>();
            if (Directory.Exists(full))
                files.AddRange(Directory.GetFiles(full));
            string dir = Path.GetDirectoryName(full);
            if (Directory.Exists(dir))
            {
                foreach (string f in Directory.GetFiles(dir, Path.GetFileName(full) + ".*"))
                    files.Add(f);
            }
            files.Sort(StringComparer.Ordinal);
            foreach (string f in files)
            {
                Object o = LoadFile(Path.ChangeExtension(f, null), Path.GetFileNameWithoutExtension(f), systemTypeInstance);
                if (o != null)
                    list.Add(o);
            }
            return list.ToArray();
        }

        public static AsyncOperation UnloadUnusedAssets()
        {
            AsyncOperation op = new AsyncOperation();
            op.m_Done = true;
            return op;
        }

        /// <summary>The file of a resource; as Unity's, its name is found whatever its case (iconatlas: IconAtlas.txt).</summary>
        static string FindFile(string pathWithoutExtension, string[] extensions)
        {
            foreach (string ext in extensions)
            {
                if (File.Exists(pathWithoutExtension + ext))
                    return pathWithoutExtension + ext;
            }
            string dir = Path.GetDirectoryName(pathWithoutExtension);
            if (!Directory.Exists(dir))
                return null;
            foreach (string file in Directory.GetFiles(dir))
            {
                foreach (string ext in extensions)
                {
                    if (string.Equals(Path.GetFileName(file), Path.GetFileName(pathWithoutExtension) + ext, StringComparison.OrdinalIgnoreCase))
                        return file;
                }
            }
            return null;
        }

        /// <summary>Makes an asset of the wanted type from a file; null if there is no such file.</summary>
        internal static Object LoadFile(string pathWithoutExtension, string name, Type type)
        {
            name = Path.GetFileName(name);
            if ((type == typeof(Object) || type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type)) && File.Exists(pathWithoutExtension + ".prefab"))
            {
                GameObject prefab = LoadPrefab(pathWithoutExtension + ".prefab");
                return typeof(Component).IsAssignableFrom(type) ? prefab.GetComponent(type) : prefab;
            }
            if (type == typeof(Object) || type == typeof(TextAsset))
            {
                string file = FindFile(pathWithoutExtension, s_TextExtensions);
                if (file != null)
                    return new TextAsset(name, File.ReadAllBytes(file));
            }
            if (type == typeof(Object) || type == typeof(Texture) || type == typeof(Texture2D) || type == typeof(Sprite))
            {
                string file = FindFile(pathWithoutExtension, s_ImageExtensions);
                if (file != null)
                {
                    Texture2D tex = new Texture2D(2, 2);
                    tex.name = name;
                    tex.LoadImage(File.ReadAllBytes(file));
                    if (type == typeof(Sprite))
                        return NamedSprite(tex, name);
                    return tex;
                }
            }
            return null;
        }

        /// <summary>A plain prefab file as a template GameObject: an asset, outside the scene, that Instantiate copies.</summary>
        static GameObject LoadPrefab(string file)
        {
            List<KeyValuePair<int, GameObject>> parents = new List<KeyValuePair<int, GameObject>>();
            List<KeyValuePair<Component, string>> settings = new List<KeyValuePair<Component, string>>();
            foreach (string line in File.ReadAllLines(file))
            {
                if (line.Trim().Length == 0 || line.Trim().StartsWith("#"))
                    continue;
                int indent = line.Length - line.TrimStart().Length;
                string[] parts = (line.Trim() + ";").Split(';');
                string[] head = (parts[0] + ":").Split(':');
                GameObject go = new GameObject(head[0].Trim().TrimStart('!'), true);
                go.m_Active = !head[0].Trim().StartsWith("!");
                while (parents.Count > 0 && parents[parents.Count - 1].Key >= indent)
                    parents.RemoveAt(parents.Count - 1);
                if (parents.Count > 0)
                    go.transform.parent = parents[parents.Count - 1].Value.transform;
                parents.Add(new KeyValuePair<int, GameObject>(indent, go));
                foreach (string component in head[1].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                    go.AddComponent(component.Trim());
                foreach (string setting in parts[1].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                    settings.Add(new KeyValuePair<Component, string>(go.transform, setting));
            }
            GameObject root = parents[0].Value;
            foreach (KeyValuePair<Component, string> setting in settings)
            {
                string name = setting.Value.Split('=')[0].Trim();
                if (name == "tag")
                {
                    setting.Key.gameObject.tag = setting.Value.Split('=')[1].Trim();
                    continue;
                }
                // Every component of the object that has the field gets the value, as each has its own in the inspector.
                List<Component> owners = setting.Key.gameObject.m_Components.FindAll(c => c.GetType().GetField(name) != null);
                if (owners.Count == 0)
                    Debug.LogError("Prefab " + file + ": no field " + name + " on " + setting.Key.name);
                foreach (Component owner in owners)
                {
                    System.Reflection.FieldInfo field = owner.GetType().GetField(name);
                    field.SetValue(owner, Value(root, field.FieldType, setting.Value.Split('=')[1].Trim()));
                }
            }
            return root;
        }

        /// <summary>An inspector value: a GameObject or component by its path under the prefab's root ("." the root),
        /// a plain value, or an array or List of them joined by "|".</summary>
        static object Value(GameObject root, Type t, string value)
        {
            if (t.IsArray)
            {
                string[] items = value.Split('|');
                Array array = Array.CreateInstance(t.GetElementType(), items.Length);
                for (int i = 0; i < items.Length; i++)
                    array.SetValue(Value(root, t.GetElementType(), items[i]), i);
                return array;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
                return Activator.CreateInstance(t, Value(root, t.GetGenericArguments()[0].MakeArrayType(), value));
            if (t == typeof(Vector4))
            {
                float[] v = Array.ConvertAll(value.Split(' '), s => float.Parse(s, System.Globalization.CultureInfo.InvariantCulture));
                return new Vector4(v[0], v[1], v[2], v[3]);
            }
            if (!typeof(Object).IsAssignableFrom(t))
                return t.IsEnum ? Enum.Parse(t, value) : Convert.ChangeType(value, t, System.Globalization.CultureInfo.InvariantCulture);
            Transform found = value == "." ? root.transform : root.transform.Find(value);
            return found == null ? null : t == typeof(GameObject) ? (object)found.gameObject : found.gameObject.GetComponent(t);
        }

        static Sprite NamedSprite(Texture2D tex, string name)
        {
            Sprite s = new Sprite(tex, new Rect(0f, 0f, tex.width, tex.height));
            s.name = name;
            return s;
        }

        /// <summary>Whether a missing asset is art (blank when missing): by the type asked for, an effect's prefab, or an
        /// atlas's frame list (SpriteSheet text).</summary>
        internal static bool IsArt(string path, Type type)
        {
            if (type == typeof(Object) || type == typeof(GameObject))
                return path.StartsWith("Effect/");
            if (type == typeof(TextAsset))
                return path.StartsWith("SpriteSheet/");
            return type != typeof(TextAsset) && !typeof(Component).IsAssignableFrom(type) || type.Name == "UIAtlas" || type.Name == "UIFont";
        }

        /// <summary>Art that is not here (textures, atlases, sounds, effects): a blank object of the wanted type.</summary>
        internal static Object Placeholder(string name, Type type)
        {
            if (type == typeof(Object) || type == typeof(GameObject))
                return new GameObject(name, true);
            if (type == typeof(Texture) || type == typeof(Texture2D))
            {
                Texture2D tex = new Texture2D(2, 2);
                tex.name = name;
                return tex;
            }
            if (type == typeof(Sprite))
                return NamedSprite(new Texture2D(2, 2), name);
            if (type == typeof(TextAsset))
                return new TextAsset(name, System.Text.Encoding.UTF8.GetBytes("{\"frames\":{}}"));
            if (type == typeof(Material))
            {
                Material m = new Material(Shader.Find("Diffuse"));
                m.name = name;
                return m;
            }
            if (typeof(Component).IsAssignableFrom(type) && !type.IsAbstract)
            {
                GameObject go = new GameObject(name, true);
                return go.AddComponent(type);
            }
            if (type == typeof(TextAsset) || type.IsAbstract || !typeof(Object).IsAssignableFrom(type))
                return null;
            try
            {
                Object o = (Object)Activator.CreateInstance(type, true);
                o.name = name;
                return o;
            }
            catch (MissingMethodException)
            {
                return null;
            }
        }
    }
}
