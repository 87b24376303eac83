/// <summary>
/// 等待弹出界面的枚举
/// </summary>
public enum PopWaitBoxType
{
	/// <summary>
	/// None is 0, meaning nothing waits to pop.
	/// </summary>
	None = 0,
	Achieve,
	HeroUnlock,
	SystemUnlock,
	MainTask,
}
