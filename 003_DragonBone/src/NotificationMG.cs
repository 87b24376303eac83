using System;
using System.Collections.Generic;
using System.Reflection;

/// <summary>
/// Event bus keyed by event name (the AllEvent strings). Listeners are Callback delegates taking
/// 0 to 4 arguments; adding the same listener twice keeps one. Broadcast calls every listener of
/// the name in the order added: one of the broadcast's own argument types directly, any other
/// with as many of the arguments as it takes (missing ones left at their default).
/// Reached as Singleton&lt;NotificationMG&gt;.Ins or NotificationMG.Ins, which are the same object.
/// </summary>
public class NotificationMG : Singleton<NotificationMG>
{
    private Dictionary<string, List<Delegate>> m_EventTable = new Dictionary<string, List<Delegate>>();

    public NotificationMG()
    {
    }

    #region AddListener
    public void AddListener(string eventType, Callback handler)
    {
        OnListenerAdding(eventType, handler);
    }

    public void AddListener<T>(string eventType, Callback<T> handler)
    {
        OnListenerAdding(eventType, handler);
    }

    public void AddListener<T, U>(string eventType, Callback<T, U> handler)
    {
        OnListenerAdding(eventType, handler);
    }

    public void AddListener<T, U, V>(string eventType, Callback<T, U, V> handler)
    {
        OnListenerAdding(eventType, handler);
    }

    public void AddListener<T, U, V, W>(string eventType, Callback<T, U, V, W> handler)
    {
        OnListenerAdding(eventType, handler);
    }
    #endregion

    #region RemoveListener
    public void RemoveListener(string eventType, Callback handler)
    {
        OnListenerRemoving(eventType, handler);
    }

    public void RemoveListener<T>(string eventType, Callback<T> handler)
    {
        OnListenerRemoving(eventType, handler);
    }

    public void RemoveListener<T, U>(string eventType, Callback<T, U> handler)
    {
        OnListenerRemoving(eventType, handler);
    }

    public void RemoveListener<T, U, V>(string eventType, Callback<T, U, V> handler)
    {
        OnListenerRemoving(eventType, handler);
    }

    public void RemoveListener<T, U, V, W>(string eventType, Callback<T, U, V, W> handler)
    {
        OnListenerRemoving(eventType, handler);
    }
    #endregion

    #region Broadcast
    public void Broadcast(string eventType)
    {
        foreach (Delegate listener in GetListeners(eventType))
        {
            Callback callback = listener as Callback;
            if (callback != null)
                callback();
            else
                Invoke(listener);
        }
    }

    public void Broadcast<T>(string eventType, T arg1)
    {
        foreach (Delegate listener in GetListeners(eventType))
        {
            Callback<T> callback = listener as Callback<T>;
            if (callback != null)
                callback(arg1);
            else
                Invoke(listener, arg1);
        }
    }

    public void Broadcast<T, U>(string eventType, T arg1, U arg2)
    {
        foreach (Delegate listener in GetListeners(eventType))
        {
            Callback<T, U> callback = listener as Callback<T, U>;
            if (callback != null)
                callback(arg1, arg2);
            else
                Invoke(listener, arg1, arg2);
        }
    }

    public void Broadcast<T, U, V>(string eventType, T arg1, U arg2, V arg3)
    {
        foreach (Delegate listener in GetListeners(eventType))
        {
            Callback<T, U, V> callback = listener as Callback<T, U, V>;
            if (callback != null)
                callback(arg1, arg2, arg3);
            else
                Invoke(listener, arg1, arg2, arg3);
        }
    }

    public void Broadcast<T, U, V, W>(string eventType, T arg1, U arg2, V arg3, W arg4)
    {
        foreach (Delegate listener in GetListeners(eventType))
        {
            Callback<T, U, V, W> callback = listener as Callback<T, U, V, W>;
            if (callback != null)
                callback(arg1, arg2, arg3, arg4);
            else
                Invoke(listener, arg1, arg2, arg3, arg4);
        }
    }
    #endregion

    /// <summary>
    /// Drops every listener of every event (on scene change and between tests).
    /// </summary>
    public void Cleanup()
    {
        m_EventTable.Clear();
    }

    private void OnListenerAdding(string eventType, Delegate handler)
    {
        List<Delegate> listeners;
        if (!m_EventTable.TryGetValue(eventType, out listeners))
        {
            listeners = new List<Delegate>();
            m_EventTable.Add(eventType, listeners);
        }
        if (!listeners.Contains(handler))
        {
            listeners.Add(handler);
        }
    }

    private void OnListenerRemoving(string eventType, Delegate handler)
    {
        List<Delegate> listeners;
        if (m_EventTable.TryGetValue(eventType, out listeners))
        {
            listeners.Remove(handler);
            if (listeners.Count == 0)
            {
                m_EventTable.Remove(eventType);
            }
        }
    }

    /// <summary>
    /// A copy, so that listeners may add or remove listeners while a broadcast runs.
    /// </summary>
    private Delegate[] GetListeners(string eventType)
    {
        List<Delegate> listeners;
        if (m_EventTable.TryGetValue(eventType, out listeners))
        {
            return listeners.ToArray();
        }
        return new Delegate[0];
    }

    /// <summary>
    /// Calls a listener whose signature is not the broadcast's: it gets the first arguments, as
    /// many as it takes, and the default value for each one the broadcast does not carry.
    /// </summary>
    private void Invoke(Delegate listener, params object[] args)
    {
        ParameterInfo[] parameters = listener.GetType().GetMethod("Invoke").GetParameters();
        object[] callArgs = new object[parameters.Length];
        for (int i = 0; i < parameters.Length; ++i)
        {
            Type parameterType = parameters[i].ParameterType;
            if (i < args.Length)
                callArgs[i] = args[i];
            else if (parameterType.IsValueType)
                callArgs[i] = Activator.CreateInstance(parameterType);
        }
        listener.DynamicInvoke(callArgs);
    }
}
