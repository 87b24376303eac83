// Stand-in for the Unity engine (UnityEngine): the Java bridge. There is no Java here: calls do nothing and return
// defaults (a Java object such as the current activity comes back as an object with nothing behind it), so no
// platform SDK answers and no purchase completes.
using System;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        public AndroidJavaObject(string className, params object[] args)
        {
        }

        public void Call(string methodName, params object[] args)
        {
        }

        public T Call<T>(string methodName, params object[] args)
        {
            return Default<T>(methodName);
        }

        public void CallStatic(string methodName, params object[] args)
        {
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            return Default<T>(methodName);
        }

        public T GetStatic<T>(string fieldName)
        {
            return Default<T>(fieldName);
        }

        static T Default<T>(string name)
        {
            return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(name) : default(T);
        }

        public void Dispose()
        {
        }

    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }
    }
}
