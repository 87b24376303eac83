/// <summary>
/// Header error number of the shop, tower and award replies. The callers spell success three ways;
/// all are 0.
/// </summary>
public enum ErrorCode
{
	SUCCESS = 0,
	ERR_SUCCEED = SUCCESS,
	Success = SUCCESS,
}
