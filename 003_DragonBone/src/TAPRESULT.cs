/// <summary>
/// 挑战审批
/// </summary>
public enum TAPRESULT
{
	/// <summary>
	/// Self is 0, the default result.
	/// </summary>
	Self = 0,
	Other,
	Empty,
}
