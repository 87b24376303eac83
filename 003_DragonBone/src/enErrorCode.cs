/// <summary>
/// Header error number of the jewel synthesis reply; 0 is success. A failed combine is
/// ErrorCode_CP.ENERR_CP_GEM_COMBINE_FAILED.
/// </summary>
public enum enErrorCode
{
	ENERR_SUCCESS = 0,
}
