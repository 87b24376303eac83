/// <summary>
/// Header error number of the star evolve reply; 0 is success.
/// </summary>
public enum ErrorCodePublicEnum
{
	NUMBERAL_SUCCEED = 0,
}
