/// <summary>
/// Enumerates UI system states; None is listed first, so it is the default value, zero.
/// </summary>
public enum UiSystemState
{
	None,
	RoleSystem,
	Blacksmith,
	GEMSystem,
	Shop,
	ShowItem,
}
