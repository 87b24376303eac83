/// <summary>
/// Small UI enums for chat text, name creation results, hero attack text, exp drug button states,
/// money kinds and entrance points.
/// </summary>
public enum ChatRoomTextType
{
	MyName = 1,
	OthersName = 2,
	PrivateMSG = 3,
	WorldMSG = 4,
	Event = 5,
}

public enum CreateNameResult
{
	OK = 0,
	TextError = 1,
	TextKeyWord = 2,
}

public enum EHeroAttackCombatTextType
{
	EN_HACTT_Normal = 0,
	EN_HACTT_Restraint = 1,
	EN_HACTT_BeRestraint = 2,
}

public enum EHeroExpDrugIconBtnState
{
	EN_HEDIBS_NONE = 0,
	EN_HEDIBS_START_PRESS = 1,
	EN_HEDIBS_PRESSING = 2,
	EN_HEDIBS_PRESSUP = 3,
	EN_HEDIBS_DRAG = 4,
	/// <summary>
	/// EN_HEDIBS_NUM is 5, the count of button states above it.
	/// </summary>
	EN_HEDIBS_NUM = 5,
}

public enum EMoneyType
{
	Score = 0,
	EpicStone = 1,
	LegendStone = 2,
	Gold = 3,
	Diamond = 4,
	ColisumeCurrency = 5,
}

public enum EntranceType
{
	RoleSystem = 0,
	NewbieTraining = 1,
	MainSystem = 2,
}
