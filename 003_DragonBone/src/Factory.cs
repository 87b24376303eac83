/*
 * Create returns default(T) for value types and new T() for reference types.
 */
using UnityEngine;

public class Factory<T> where T: new()
{
	virtual public T Create()
	{
		T Temp = default(T);
		if(Temp != null)
		{
			Temp = default(T);
			return Temp;
		}
		else
		{
			return new T();
		}
	}
}
