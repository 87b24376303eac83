/// <summary>
/// 详见GemData服务器数据类型（暂时没用到）
/// </summary>
public enum SlotType
{
	/// <summary>
	/// None is 0, the default slot.
	/// </summary>
	None = 0,
	Equipment,
	Synthiese,
	AdditionalResource,
};
