/*
 * Gives each MonoBehaviour type T one lazily found or created scene instance, held on a GameObject
 * named after T. Create always makes an extra instance that is not cached, and Release destroys
 * the cached instance's object.
 */
using UnityEngine;

public class BaseMonoMG<T> : MonoBehaviour where T:MonoBehaviour
{
	static protected T m_Ins = null;
	static public T Ins
	{
		get
		{
			if (null != m_Ins)
			{
				return m_Ins;
			}
			
			string name = typeof(T).Name;
			GameObject gameObject = GameObject.Find(name);
			if (null == gameObject)
			{
				gameObject = new GameObject(name);
				m_Ins = gameObject.AddComponent<T>();
			}
			else
			{
				m_Ins = gameObject.GetComponent<T>();
			}
			
			return m_Ins;
		}
	}
	
	static public T Create()
	{
		string name = typeof(T).Name;
		GameObject gameObject = new GameObject(name);
		return gameObject.AddComponent<T>();
	}
	
	static public void Release()
	{
		if (null != m_Ins)
		{
			GameObject.Destroy(m_Ins.gameObject);
		}
	}
}
