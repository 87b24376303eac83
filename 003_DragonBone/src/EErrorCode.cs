/// <summary>
/// Header error number of the login reward replies; 0 is success.
/// </summary>
public enum EErrorCode
{
	EC_SUCCESS = 0,
}
