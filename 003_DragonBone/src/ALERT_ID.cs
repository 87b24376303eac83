/// <summary>
/// Header error number of the store replies; 0 is success.
/// </summary>
public enum ALERT_ID
{
	SUCC = 0,
}
