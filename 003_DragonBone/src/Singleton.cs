/// <summary>
/// Ins lazily creates and caches one T; Depose clears it so the next Ins makes another.
/// </summary>
public class Singleton<T> where T : class, new()
{
	protected static T s_Instance;

	protected Singleton()
	{
	}

	public static T Ins
	{
		get
		{
			if( s_Instance == null )
			{
				s_Instance = new T();
			}

			return s_Instance;
		}
	}

	public static void Depose ()
	{
		s_Instance = null; 
	}
}
