// Stand-in for the Unity engine (UnityEngine): the base of all engine objects, with Unity's null semantics.
using System;

namespace UnityEngine
{
    /// <summary>
    /// Object gives each instance an increasing id, which serves as its hash, and overloads == so
    /// that a destroyed object compares equal to null and converts to false, while two live objects
    /// are equal only when they are the same reference.
    /// </summary>
    public class Object
    {
        static int s_NextId = 1;
        int m_InstanceID = s_NextId++;
        string m_Name = "";
        internal bool m_Destroyed;

        // A component's name is its GameObject's name.
        public string name
        {
            get
            {
                Component c = this as Component;
                return c != null && c.m_GameObject != null ? c.m_GameObject.name : m_Name;
            }
            set
            {
                Component c = this as Component;
                if (c != null && c.m_GameObject != null)
                    c.m_GameObject.name = value;
                else
                    m_Name = value;
            }
        }

        internal Object CloneObject()
        {
            Object copy = (Object)MemberwiseClone();
            copy.m_InstanceID = s_NextId++;
            copy.m_Destroyed = false;
            return copy;
        }

        internal virtual bool IsAlive()
        {
            return !m_Destroyed;
        }

        public static bool operator ==(Object x, Object y)
        {
            bool xNull = (object)x == null;
            bool yNull = (object)y == null;
            if (xNull && yNull)
                return true;
            if (yNull)
                return !x.IsAlive();
            if (xNull)
                return !y.IsAlive();
            return ReferenceEquals(x, y);
        }

        public static bool operator !=(Object x, Object y)
        {
            return !(x == y);
        }

        public static implicit operator bool(Object exists)
        {
            return exists != null;
        }

        public override bool Equals(object other)
        {
            Object o = other as Object;
            if ((object)o == null && other != null)
                return false;
            return this == o;
        }

        public override int GetHashCode()
        {
            return m_InstanceID;
        }

        public override string ToString()
        {
            return name + " (" + GetType().FullName + ")";
        }

        public static Object Instantiate(Object original)
        {
            return EngineLoop.Clone(original, null, null);
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            return EngineLoop.Clone(original, position, rotation);
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)EngineLoop.Clone(original, null, null);
        }

        public static void Destroy(Object obj)
        {
            EngineLoop.QueueDestroy(obj, 0f);
        }

        public static void Destroy(Object obj, float t)
        {
            EngineLoop.QueueDestroy(obj, t);
        }

        public static void DestroyImmediate(Object obj)
        {
            EngineLoop.DestroyNow(obj);
        }

        public static void DestroyObject(Object obj)
        {
            EngineLoop.QueueDestroy(obj, 0f);
        }

        /// <summary>
        /// Any GameObject or component's GameObject is marked here, unlike Unity, where
        /// DontDestroyOnLoad works only on root GameObjects.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject;
            if ((object)go == null && target is Component)
                go = ((Component)target).gameObject;
            if ((object)go != null)
                go.m_KeepOnLoad = true;
        }

        public static Object FindObjectOfType(Type type)
        {
            Object[] all = FindObjectsOfType(type);
            return all.Length > 0 ? all[0] : null;
        }

        public static Object[] FindObjectsOfType(Type type)
        {
            return EngineLoop.FindObjectsOfType(type);
        }
    }
}
