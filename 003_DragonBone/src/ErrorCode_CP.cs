/// <summary>
/// Header error numbers of the CP requests that can fail; success is enErrorCode.ENERR_SUCCESS (0).
/// </summary>
public enum ErrorCode_CP
{
	ENERR_CP_GEM_COMBINE_FAILED = 1,	//宝石合成失败
}
