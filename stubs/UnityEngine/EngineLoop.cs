// Stand-in for the Unity engine (UnityEngine): the player loop that runs the scripts frame by frame
// (Awake, OnEnable, Start, Update, LateUpdate, OnDisable, OnDestroy, coroutines, Invoke, Destroy, scene loads).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineLoop
    {
        static readonly List<GameObject> s_Objects = new List<GameObject>();
        static readonly List<MonoBehaviour> s_Live = new List<MonoBehaviour>();
        static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
        static readonly List<InvokeEntry> s_Invokes = new List<InvokeEntry>();
        static readonly List<KeyValuePair<Object, float>> s_DestroyQueue = new List<KeyValuePair<Object, float>>();
        static readonly Dictionary<KeyValuePair<Type, string>, MethodInfo[]> s_Methods = new Dictionary<KeyValuePair<Type, string>, MethodInfo[]>();
        static readonly Dictionary<KeyValuePair<Type, string>, MethodInfo> s_Messages = new Dictionary<KeyValuePair<Type, string>, MethodInfo>();
        static readonly Dictionary<string, Type> s_Types = new Dictionary<string, Type>();
        static string s_PendingLevel;
        static AsyncOperation s_PendingLoad;
        static bool s_QuitSent;

        class InvokeEntry
        {
            public MonoBehaviour target;
            public string method;
            public float time;
            public float repeat;
        }

        /// <summary>Length of one frame in seconds (before Time.timeScale).</summary>
        public static float FrameTime = 1f / 30f;

        /// <summary>The host's part: builds a loaded scene's objects (scenes are engine content); called with the
        /// scene's name when a level load completes.</summary>
        public static Action<string> SceneLoaded;

        /// <summary>Set by Application.Quit.</summary>
        public static bool QuitRequested { get; internal set; }

        /// <summary>Sets the folders that Application and Resources point at.</summary>
        public static void SetPaths(string persistentDataPath, string streamingAssetsPath, string resourcesPath)
        {
            Application.s_PersistentDataPath = persistentDataPath;
            Application.s_StreamingAssetsPath = streamingAssetsPath;
            Resources.s_Root = resourcesPath;
            Resources.s_Loaded.Clear();
            PlayerPrefs.s_Loaded = false;
        }

        /// <summary>Runs frames until Application.Quit or until maxFrames frames have run (0: no limit), then quits.
        /// With realTime, each frame takes at least FrameTime of wall-clock time, as on a device, so replies from
        /// other threads (sockets, downloads) arrive after as many frames as they would there.</summary>
        public static void Run(int maxFrames, bool realTime)
        {
            System.Diagnostics.Stopwatch clock = System.Diagnostics.Stopwatch.StartNew();
            for (int i = 0; (maxFrames <= 0 || i < maxFrames) && !QuitRequested; i++)
            {
                Step();
                if (realTime)
                {
                    int wait = (int)((i + 1) * FrameTime * 1000 - clock.ElapsedMilliseconds);
                    if (wait > 0)
                        System.Threading.Thread.Sleep(wait);
                }
            }
            Quit();
        }

        /// <summary>Sends OnApplicationQuit to the scripts once, as the player does when it closes.</summary>
        public static void Quit()
        {
            QuitRequested = true;
            if (s_QuitSent)
                return;
            s_QuitSent = true;
            // Only OnApplicationQuit is sent here, and the scene objects stay alive; when the
            // Unity player closes, it also destroys its objects, which calls OnDisable and
            // OnDestroy on the scripts.
            SendToAll("OnApplicationQuit", null);
        }

        /// <summary>Sends a message such as OnApplicationPause(true) or OnApplicationFocus(false) to every live script.</summary>
        public static void SendToAll(string methodName, object value)
        {
            foreach (MonoBehaviour mb in s_Live.ToArray())
            {
                if (mb.m_Live)
                    SendByName(mb, methodName, value);
            }
        }

        /// <summary>Runs one frame.</summary>
        public static void Step()
        {
            // Every frame advances the clock by the same FrameTime, even when a frame runs long or
            // realTime makes it wait. Unity measures deltaTime from the real clock instead. This
            // stub also never calls FixedUpdate or OnGUI and runs no physics or rendering step. A
            // frame here is only Start, Update, Invoke, coroutines, LateUpdate, queued destroys
            // and a pending level load.
            Time.BeginFrame(FrameTime);
            RunStarts();
            foreach (MonoBehaviour mb in s_Live.ToArray())
            {
                if (mb.m_Live && mb.m_Started)
                    CallMessage(mb, "Update");
            }
            RunInvokes();
            RunCoroutines();
            foreach (MonoBehaviour mb in s_Live.ToArray())
            {
                if (mb.m_Live && mb.m_Started)
                    CallMessage(mb, "LateUpdate");
            }
            RunDestroys();
            if (s_PendingLevel != null)
                LoadPendingLevel();
        }

        /// <summary>Destroys every scene object and forgets all scheduled work (for tests).</summary>
        public static void Reset()
        {
            foreach (GameObject go in s_Objects.ToArray())
            {
                if (go.m_Transform.m_Parent == null)
                    DestroyNow(go);
            }
            s_Objects.Clear();
            s_Live.Clear();
            s_Coroutines.Clear();
            s_Invokes.Clear();
            s_DestroyQueue.Clear();
            s_PendingLevel = null;
            s_PendingLoad = null;
            QuitRequested = false;
            s_QuitSent = false;
            Input.SetTouches();
        }

        static void RunStarts()
        {
            for (int pass = 0; pass < 8; pass++)
            {
                bool any = false;
                foreach (MonoBehaviour mb in s_Live.ToArray())
                {
                    if (!mb.m_Live || mb.m_Started)
                        continue;
                    mb.m_Started = true;
                    any = true;
                    IEnumerator routine = CallMessage(mb, "Start") as IEnumerator;
                    if (routine != null)
                        StartCoroutine(mb, routine, "Start");
                }
                if (!any)
                    break;
            }
        }

        // ---- objects ----

        internal static void Register(GameObject go)
        {
            if (!go.m_IsAsset)
                s_Objects.Add(go);
        }

        internal static List<GameObject> SceneObjects()
        {
            List<GameObject> list = new List<GameObject>();
            foreach (GameObject go in s_Objects)
            {
                if (!go.m_Destroyed)
                    list.Add(go);
            }
            return list;
        }

        internal static GameObject FindGameObject(string name)
        {
            if (name == null)
                return null;
            bool rootOnly = name.StartsWith("/");
            if (rootOnly)
                name = name.Substring(1);
            int slash = name.IndexOf('/');
            string first = slash < 0 ? name : name.Substring(0, slash);
            foreach (GameObject go in s_Objects)
            {
                if (go.m_Destroyed || go.name != first)
                    continue;
                if (rootOnly && go.m_Transform.m_Parent != null)
                    continue;
                GameObject found = go;
                if (slash >= 0)
                {
                    Transform t = go.m_Transform.Find(name.Substring(slash + 1));
                    found = t == null ? null : t.m_GameObject;
                }
                if (found != null && found.activeInHierarchy)
                    return found;
            }
            return null;
        }

        internal static Object[] FindObjectsOfType(Type type)
        {
            List<Object> list = new List<Object>();
            foreach (GameObject go in s_Objects)
            {
                if (go.m_Destroyed || !go.activeInHierarchy)
                    continue;
                if (type.IsInstanceOfType(go))
                    list.Add(go);
                foreach (Component c in go.m_Components)
                {
                    if (!c.m_Destroyed && type.IsInstanceOfType(c))
                        list.Add(c);
                }
            }
            return list.ToArray();
        }

        static bool s_AllLoaded;

        /// <summary>A component class by name, from any loaded assembly; the assemblies beside the program are
        /// loaded the first time a name is not found (the scripts' assembly may not be loaded yet).</summary>
        internal static Type FindType(string className)
        {
            Type found;
            if (s_Types.TryGetValue(className, out found))
                return found;
            found = SearchLoaded(className);
            if (found == null && !s_AllLoaded)
            {
                s_AllLoaded = true;
                foreach (string dll in System.IO.Directory.GetFiles(AppContext.BaseDirectory, "*.dll"))
                {
                    try
                    {
                        Assembly.Load(AssemblyName.GetAssemblyName(dll));
                    }
                    catch (Exception)
                    {
                    }
                }
                found = SearchLoaded(className);
            }
            if (found != null)
                s_Types[className] = found;
            return found;
        }

        static Type SearchLoaded(string className)
        {
            foreach (Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try
                {
                    types = asm.GetTypes();
                }
                catch (ReflectionTypeLoadException e)
                {
                    types = e.Types;
                }
                foreach (Type t in types)
                {
                    if (t != null && (t.Name == className || t.FullName == className) && typeof(Component).IsAssignableFrom(t))
                        return t;
                }
            }
            return null;
        }

        internal static Component AddComponent(GameObject go, Type type)
        {
            if (type == null || !typeof(Component).IsAssignableFrom(type) || type.IsAbstract)
            {
                Debug.LogError("AddComponent: " + type + " is not a component that can be added");
                return null;
            }
            if (type == typeof(Transform))
                return go.m_Transform;
            foreach (object attr in type.GetCustomAttributes(typeof(RequireComponent), true))
            {
                Type t = ((RequireComponent)attr).m_Type0;
                if (t != null && go.GetComponent(t) == null)
                    AddComponent(go, t);
            }
            Component c = Attach(go, type);
            if (c is Behaviour)
                UpdateLife((Behaviour)c);
            return c;
        }

        static Component Attach(GameObject go, Type type)
        {
            Component c = (Component)Activator.CreateInstance(type, true);
            c.m_GameObject = go;
            go.m_Components.Add(c);
            return c;
        }

        // ---- life of a script ----

        internal static void UpdateLife(Behaviour b)
        {
            MonoBehaviour mb = b as MonoBehaviour;
            if (mb == null || mb.m_Destroyed)
                return;
            GameObject go = mb.m_GameObject;
            if (go == null || go.m_IsAsset || go.m_Destroyed)
                return;
            if (go.activeInHierarchy && !mb.m_Awoken)
            {
                mb.m_Awoken = true;
                CallMessage(mb, "Awake");
            }
            bool live = go.activeInHierarchy && mb.m_Enabled && !mb.m_Destroyed && !go.m_Destroyed;
            if (live && !mb.m_Live)
            {
                mb.m_Live = true;
                s_Live.Add(mb);
                CallMessage(mb, "OnEnable");
            }
            else if (!live && mb.m_Live)
            {
                mb.m_Live = false;
                s_Live.Remove(mb);
                CallMessage(mb, "OnDisable");
            }
            if (!go.activeInHierarchy || mb.m_Destroyed)
                StopCoroutines(mb, null, null);
        }

        internal static void ActivationChanged(GameObject go)
        {
            if (go.m_IsAsset)
                return;
            foreach (Component c in go.m_Components.ToArray())
            {
                if (c is Behaviour)
                    UpdateLife((Behaviour)c);
            }
            foreach (Transform child in go.m_Transform.m_Children.ToArray())
                ActivationChanged(child.m_GameObject);
        }

        internal static void ParentChanged(GameObject go)
        {
            ActivationChanged(go);
        }

        internal static void QueueDestroy(Object obj, float delay)
        {
            if ((object)obj == null || obj.m_Destroyed)
                return;
            s_DestroyQueue.Add(new KeyValuePair<Object, float>(obj, Time.time + delay));
        }

        static void RunDestroys()
        {
            if (s_DestroyQueue.Count == 0)
                return;
            List<KeyValuePair<Object, float>> due = new List<KeyValuePair<Object, float>>();
            for (int i = s_DestroyQueue.Count - 1; i >= 0; i--)
            {
                if (s_DestroyQueue[i].Value <= Time.time)
                {
                    due.Insert(0, s_DestroyQueue[i]);
                    s_DestroyQueue.RemoveAt(i);
                }
            }
            foreach (KeyValuePair<Object, float> d in due)
                DestroyNow(d.Key);
        }

        internal static void DestroyNow(Object obj)
        {
            if ((object)obj == null || obj.m_Destroyed)
                return;
            GameObject go = obj as GameObject;
            if (go != null)
            {
                DisableTree(go);
                DestroyTree(go);
                if (go.m_Transform.m_Parent != null)
                {
                    go.m_Transform.m_Parent.m_Children.Remove(go.m_Transform);
                    go.m_Transform.m_Parent = null;
                }
                return;
            }
            Component c = obj as Component;
            if (c != null)
            {
                if (c is Transform)
                {
                    Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead.");
                    return;
                }
                DestroyComponent(c);
                if (c.m_GameObject != null)
                    c.m_GameObject.m_Components.Remove(c);
                return;
            }
            obj.m_Destroyed = true;
        }

        static void DisableTree(GameObject go)
        {
            foreach (Component c in go.m_Components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb != null && mb.m_Live)
                {
                    mb.m_Live = false;
                    s_Live.Remove(mb);
                    CallMessage(mb, "OnDisable");
                }
            }
            foreach (Transform child in go.m_Transform.m_Children.ToArray())
                DisableTree(child.m_GameObject);
        }

        static void DestroyTree(GameObject go)
        {
            if (go.m_Destroyed)
                return;
            foreach (Component c in go.m_Components.ToArray())
                DestroyComponent(c);
            go.m_Destroyed = true;
            s_Objects.Remove(go);
            foreach (Transform child in go.m_Transform.m_Children.ToArray())
                DestroyTree(child.m_GameObject);
        }

        static void DestroyComponent(Component c)
        {
            if (c.m_Destroyed)
                return;
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb != null)
            {
                if (mb.m_Live)
                {
                    mb.m_Live = false;
                    s_Live.Remove(mb);
                    CallMessage(mb, "OnDisable");
                }
                if (mb.m_Awoken)
                    CallMessage(mb, "OnDestroy");
                StopCoroutines(mb, null, null);
                CancelInvoke(mb, null);
            }
            c.m_Destroyed = true;
        }

        // ---- scene loads ----

        internal static void QueueLevel(string name, AsyncOperation op)
        {
            s_PendingLevel = name;
            s_PendingLoad = op;
        }

        static void LoadPendingLevel()
        {
            string level = s_PendingLevel;
            AsyncOperation op = s_PendingLoad;
            s_PendingLevel = null;
            s_PendingLoad = null;
            foreach (GameObject go in s_Objects.ToArray())
            {
                if (!go.m_Destroyed && go.m_Transform.m_Parent == null && !KeptOnLoad(go))
                    DestroyNow(go);
            }
            if (SceneLoaded != null)
                SceneLoaded(level);
            if (op != null)
                op.m_Done = true;
        }

        /// <summary>DontDestroyOnLoad keeps a root object with its children; marking a child keeps nothing.</summary>
        static bool KeptOnLoad(GameObject go)
        {
            return go.m_KeepOnLoad;
        }

        // ---- messages by name ----

        static MethodInfo[] Methods(Type type, string name)
        {
            KeyValuePair<Type, string> key = new KeyValuePair<Type, string>(type, name);
            MethodInfo[] found;
            if (s_Methods.TryGetValue(key, out found))
                return found;
            List<MethodInfo> list = new List<MethodInfo>();
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (m.Name == name && !m.IsGenericMethodDefinition)
                        list.Add(m);
                }
            }
            found = list.ToArray();
            s_Methods[key] = found;
            return found;
        }

        static object Invoke(object target, MethodInfo m, object[] args)
        {
            try
            {
                return m.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
            return null;
        }

        /// <summary>Calls a parameterless message such as Update; returns what it returned.</summary>
        internal static object CallMessage(MonoBehaviour mb, string name)
        {
            KeyValuePair<Type, string> key = new KeyValuePair<Type, string>(mb.GetType(), name);
            MethodInfo found;
            if (!s_Messages.TryGetValue(key, out found))
            {
                foreach (MethodInfo m in Methods(mb.GetType(), name))
                {
                    if (m.GetParameters().Length == 0)
                    {
                        found = m;
                        break;
                    }
                }
                s_Messages[key] = found;
            }
            return found == null ? null : Invoke(mb, found, null);
        }

        /// <summary>Calls a method by name with an optional argument, as SendMessage does; false if there is none.</summary>
        internal static bool SendByName(Component target, string name, object value)
        {
            bool found;
            CallByName(target, name, value, out found);
            return found;
        }

        internal static object CallByName(Component target, string name, object value)
        {
            bool found;
            return CallByName(target, name, value, out found);
        }

        static object CallByName(Component target, string name, object value, out bool found)
        {
            MethodInfo zero = null;
            foreach (MethodInfo m in Methods(target.GetType(), name))
            {
                ParameterInfo[] ps = m.GetParameters();
                if (ps.Length == 1 && (value == null ? !ps[0].ParameterType.IsValueType || Nullable.GetUnderlyingType(ps[0].ParameterType) != null : ps[0].ParameterType.IsInstanceOfType(value)))
                {
                    found = true;
                    return Invoke(target, m, new object[] { value });
                }
                if (ps.Length == 0 && zero == null)
                    zero = m;
            }
            if (zero == null)
            {
                foreach (MethodInfo m in Methods(target.GetType(), name))
                {
                    ParameterInfo[] ps = m.GetParameters();
                    if (ps.Length == 1)
                    {
                        found = true;
                        object arg = value;
                        if (arg == null && ps[0].ParameterType.IsValueType)
                            arg = Activator.CreateInstance(ps[0].ParameterType);
                        else if (arg != null && arg is IConvertible && ps[0].ParameterType.IsPrimitive)
                            arg = Convert.ChangeType(arg, ps[0].ParameterType);
                        return Invoke(target, m, new object[] { arg });
                    }
                }
                found = false;
                return null;
            }
            found = true;
            return Invoke(target, zero, null);
        }

        // ---- coroutines ----

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            if (routine == null)
                return null;
            if (owner.m_Destroyed || owner.m_GameObject == null || !owner.m_GameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Coroutine c = new Coroutine();
            c.m_Owner = owner;
            c.m_Routine = routine;
            c.m_MethodName = methodName;
            StepCoroutine(c);
            if (!c.m_Done)
                s_Coroutines.Add(c);
            return c;
        }

        static void StepCoroutine(Coroutine c)
        {
            c.m_Frame = Time.frameCount;
            bool more;
            try
            {
                more = c.m_Routine.MoveNext();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
                more = false;
            }
            if (!more || c.m_Done)
            {
                c.m_Done = true;
                return;
            }
            object y = c.m_Routine.Current;
            c.m_Wait = y;
            if (y is WaitForSeconds)
                c.m_WaitUntil = Time.time + ((WaitForSeconds)y).m_Seconds;
            else if (y is IEnumerator)
                c.m_Wait = StartCoroutine(c.m_Owner, (IEnumerator)y, null);
        }

        static bool Ready(Coroutine c)
        {
            object w = c.m_Wait;
            if (w == null)
                return true;
            if (w is WaitForSeconds)
                return Time.time >= c.m_WaitUntil;
            if (w is Coroutine)
                return ((Coroutine)w).m_Done;
            if (w is AsyncOperation)
                return ((AsyncOperation)w).isDone;
            if (w is WWW)
                return ((WWW)w).isDone;
            // Any other yielded object resumes on the next frame here. This includes
            // WaitForEndOfFrame and WaitForFixedUpdate. Unity resumes a WaitForEndOfFrame at the
            // end of the same frame, and a WaitForFixedUpdate after the next physics step.
            return true;
        }

        static void RunCoroutines()
        {
            foreach (Coroutine c in s_Coroutines.ToArray())
            {
                if (c.m_Done || c.m_Frame == Time.frameCount)
                    continue;
                if (c.m_Owner.m_Destroyed)
                {
                    c.m_Done = true;
                    continue;
                }
                if (Ready(c))
                    StepCoroutine(c);
            }
            s_Coroutines.RemoveAll(c => c.m_Done);
        }

        internal static void StopCoroutines(MonoBehaviour owner, string methodName, IEnumerator routine)
        {
            foreach (Coroutine c in s_Coroutines)
            {
                if (c.m_Owner != (object)owner)
                    continue;
                if (methodName != null && c.m_MethodName != methodName)
                    continue;
                if (routine != null && c.m_Routine != routine)
                    continue;
                c.m_Done = true;
            }
        }

        // ---- Invoke ----

        internal static void AddInvoke(MonoBehaviour target, string methodName, float delay, float repeat)
        {
            InvokeEntry e = new InvokeEntry();
            e.target = target;
            e.method = methodName;
            e.time = Time.time + delay;
            e.repeat = repeat;
            s_Invokes.Add(e);
        }

        internal static void CancelInvoke(MonoBehaviour target, string methodName)
        {
            s_Invokes.RemoveAll(e => e.target == (object)target && (methodName == null || e.method == methodName));
        }

        internal static bool IsInvoking(MonoBehaviour target, string methodName)
        {
            return s_Invokes.Exists(e => e.target == (object)target && (methodName == null || e.method == methodName));
        }

        static void RunInvokes()
        {
            foreach (InvokeEntry e in s_Invokes.ToArray())
            {
                if (!s_Invokes.Contains(e) || e.time > Time.time)
                    continue;
                if (e.target.m_Destroyed)
                {
                    s_Invokes.Remove(e);
                    continue;
                }
                if (e.repeat > 0f)
                    e.time += e.repeat;
                else
                    s_Invokes.Remove(e);
                CallMessage(e.target, e.method);
            }
        }

        // ---- Instantiate ----

        internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
        {
            if ((object)original == null || original.m_Destroyed)
                throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject go = original as GameObject;
            Component comp = original as Component;
            if (go == null && comp != null)
                go = comp.m_GameObject;
            if (go == null)
            {
                Object copy = original.CloneObject();
                copy.name = original.name + "(Clone)";
                return copy;
            }
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject root = CloneTree(go, null, map);
            root.name = go.name + "(Clone)";
            foreach (KeyValuePair<Object, Object> pair in map)
            {
                if (pair.Key is Component)
                    CopyFields((Component)pair.Key, (Component)pair.Value, map);
            }
            if (position.HasValue)
                root.m_Transform.position = position.Value;
            if (rotation.HasValue)
                root.m_Transform.rotation = rotation.Value;
            ActivationChanged(root);
            return comp != null ? map[comp] : root;
        }

        static GameObject CloneTree(GameObject src, Transform parent, Dictionary<Object, Object> map)
        {
            GameObject dst = new GameObject(src.name, false);
            dst.m_Active = src.m_Active;
            dst.layer = src.layer;
            dst.tag = src.tag;
            dst.isStatic = src.isStatic;
            map[src] = dst;
            map[src.m_Transform] = dst.m_Transform;
            dst.m_Transform.localPosition = src.m_Transform.localPosition;
            dst.m_Transform.localRotation = src.m_Transform.localRotation;
            dst.m_Transform.localScale = src.m_Transform.localScale;
            if (parent != null)
            {
                dst.m_Transform.m_Parent = parent;
                parent.m_Children.Add(dst.m_Transform);
            }
            foreach (Component c in src.m_Components)
            {
                if (c is Transform || c.m_Destroyed)
                    continue;
                Component copy = Attach(dst, c.GetType());
                if (c is Behaviour)
                    ((Behaviour)copy).m_Enabled = ((Behaviour)c).m_Enabled;
                map[c] = copy;
            }
            foreach (Transform child in src.m_Transform.m_Children)
                CloneTree(child.m_GameObject, dst.m_Transform, map);
            return dst;
        }

        static void CopyFields(Component src, Component dst, Dictionary<Object, Object> map)
        {
            if (src is Transform)
                return;
            for (Type t = src.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != null; t = t.BaseType)
            {
                bool engine = t.Assembly == typeof(Object).Assembly;
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (engine ? f.IsInitOnly : !IsSerialized(f))
                        continue;
                    f.SetValue(dst, CloneValue(f.GetValue(src), map, 0));
                }
            }
        }

        static bool IsSerialized(FieldInfo f)
        {
            if (f.IsInitOnly || f.IsLiteral || f.IsDefined(typeof(NonSerializedAttribute), false))
                return false;
            if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), true))
                return false;
            return IsSerializableType(f.FieldType);
        }

        static bool IsSerializableType(Type t)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t))
                return true;
            if (t.IsArray)
                return t.GetArrayRank() == 1 && IsSerializableType(t.GetElementType());
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
                return IsSerializableType(t.GetGenericArguments()[0]);
            if (typeof(Delegate).IsAssignableFrom(t) || t.IsInterface || t.IsAbstract || t == typeof(object))
                return false;
            if (t.IsValueType)
                return t.Namespace == "UnityEngine" || t.IsDefined(typeof(SerializableAttribute), false);
            return t.IsDefined(typeof(SerializableAttribute), false) && !t.IsGenericType && t.Assembly != typeof(object).Assembly;
        }

        static object CloneValue(object v, Dictionary<Object, Object> map, int depth)
        {
            // A null array, List or [Serializable] class field stays null in the copy. Unity's
            // serializer keeps no null for these field types, so its clone gets an empty array or
            // list or a new instance instead.
            if (v == null)
                return null;
            Object o = v as Object;
            if (o != null)
            {
                Object mapped;
                return map.TryGetValue(o, out mapped) ? mapped : o;
            }
            Type t = v.GetType();
            if (t.IsValueType || v is string || depth > 8)
                return v;
            Array arr = v as Array;
            if (arr != null)
            {
                Array copy = Array.CreateInstance(t.GetElementType(), arr.Length);
                for (int i = 0; i < arr.Length; i++)
                    copy.SetValue(CloneValue(arr.GetValue(i), map, depth + 1), i);
                return copy;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList list = (IList)Activator.CreateInstance(t);
                foreach (object item in (IList)v)
                    list.Add(CloneValue(item, map, depth + 1));
                return list;
            }
            if (IsSerializableType(t))
            {
                object copy = System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(t);
                for (Type b = t; b != null && b != typeof(object); b = b.BaseType)
                {
                    foreach (FieldInfo f in b.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        f.SetValue(copy, IsSerialized(f) ? CloneValue(f.GetValue(v), map, depth + 1) : f.GetValue(v));
                }
                return copy;
            }
            return v;
        }
    }
}
