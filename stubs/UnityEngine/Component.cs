// Stand-in for the Unity engine (UnityEngine): Component and Behaviour, the parts a GameObject holds.
using System;

namespace UnityEngine
{
    /// <summary>
    /// Forwards each property, GetComponent lookup and SendMessage call to the GameObject that the
    /// component is on, and counts the component as alive only while it has one. Behaviour adds an
    /// enabled flag, and a real change to it reaches EngineLoop.UpdateLife only when the component
    /// is on a GameObject.
    /// </summary>
    public class Component : Object
    {
        internal GameObject m_GameObject;

        // As in Unity, a component made with new (on no GameObject) has no engine object behind it: it equals null.
        internal override bool IsAlive()
        {
            return base.IsAlive() && m_GameObject != null;
        }

        public GameObject gameObject
        {
            get { return m_GameObject; }
        }

        public Transform transform
        {
            get { return m_GameObject == null ? null : m_GameObject.m_Transform; }
        }

        public string tag
        {
            get { return m_GameObject.tag; }
            set { m_GameObject.tag = value; }
        }

        public Renderer renderer
        {
            get { return m_GameObject.renderer; }
        }

        public Camera camera
        {
            get { return m_GameObject.camera; }
        }

        public Collider collider
        {
            get { return m_GameObject.collider; }
        }

        public Animation animation
        {
            get { return m_GameObject.animation; }
        }

        public T GetComponent<T>()
        {
            return m_GameObject.GetComponent<T>();
        }

        public Component GetComponent(string type)
        {
            return m_GameObject.GetComponent(type);
        }

        public T GetComponentInChildren<T>()
        {
            return m_GameObject.GetComponentInChildren<T>();
        }

        public T[] GetComponentsInChildren<T>()
        {
            return m_GameObject.GetComponentsInChildren<T>();
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            return m_GameObject.GetComponentsInChildren<T>(includeInactive);
        }

        public void SendMessage(string methodName)
        {
            m_GameObject.SendMessage(methodName);
        }

        public void SendMessage(string methodName, object value)
        {
            m_GameObject.SendMessage(methodName, value);
        }

        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            m_GameObject.SendMessage(methodName, value, options);
        }

    }

    public class Behaviour : Component
    {
        internal bool m_Enabled = true;

        public bool enabled
        {
            get { return m_Enabled; }
            set
            {
                if (m_Enabled == value)
                    return;
                m_Enabled = value;
                if (m_GameObject != null)
                    EngineLoop.UpdateLife(this);
            }
        }
    }
}
