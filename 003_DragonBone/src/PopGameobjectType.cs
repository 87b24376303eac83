/// <summary>
/// Popbox传递gameobject的枚举
/// </summary>
public enum PopGameobjectType
{
	/// <summary>
	/// Mirrors part of GameAlertType but starts with None = 0.
	/// </summary>
	None = 0,
	PopWithCombatEventData,
	PopCombatUI,
	PopOther
}
