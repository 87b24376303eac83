/*
 * Wraps a value of type T so that every assignment through Ins passes the new value to all
 * registered DataHandler delegates. The implicit conversion reads the stored value back.
 */
using UnityEngine;


/// <summary>
/// Auto data. In order to update next component data
/// </summary>
public class AutoData<T>
{
	public delegate void DataHandler(T _Ins);
	
	public T Ins
	{
		set
		{
			m_Ins = value;

			if (m_Func != null) m_Func(value);
		}
	}
	
	public void AddFunc(DataHandler _Func)
	{
		m_Func += _Func;
	}

	public void DeleteFunc(DataHandler _Func)
	{
		m_Func -= _Func;
	}

	public void ClearFunc()
	{
		m_Func = null;
	}
	
	public static implicit operator T(AutoData<T> _Value)
	{
		return _Value.m_Ins;
	}
	
	private T m_Ins;
	
	private DataHandler m_Func;

	public AutoData()
	{}
}
