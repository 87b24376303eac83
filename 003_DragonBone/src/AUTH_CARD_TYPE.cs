// 和服务器同步的权限卡类型
public enum AUTH_CARD_TYPE
{
	/// <summary>
	/// Zero means no card is held.
	/// </summary>
	AUTH_CARD_NONE = 0x00000000,		// 空

	AUTH_CARD_MONTH = 1 << 10,			// 月卡

	AUTH_CARD_VIP01 = 1 << 21,			// VIP01
	AUTH_CARD_VIP02 = 1 << 22,			// VIP02
	AUTH_CARD_VIP03 = 1 << 23,			// VIP03
	AUTH_CARD_VIP04 = 1 << 24,			// VIP04
	AUTH_CARD_VIP05 = 1 << 25,			// VIP05
	AUTH_CARD_VIP06 = 1 << 26,			// VIP06
	AUTH_CARD_VIP07 = 1 << 27,			// VIP07
	AUTH_CARD_VIP08 = 1 << 28,			// VIP08
	AUTH_CARD_VIP09 = 1 << 29,			// VIP09
	AUTH_CARD_VIP10 = 1 << 30,			// VIP10

	AUTH_CARD_MAX   = 1 << 31,			// 最大值
};
