/// <summary>
/// State code of the world boss replies, compared directly with the ushort that the event data
/// carries; 0 is success.
/// </summary>
public static class GlobalState
{
	public const ushort kSuccess = 0;
}
