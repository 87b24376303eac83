/// <summary>
/// Values start at 1, so a default 0 matches no mode.
/// </summary>
public enum DCReportMode
{
	// 总是执行
	DC_DEFAULT = 1,

	// 登陆成功后执行
	DC_AFTER_LOGIN = 2,
}

/// <summary>
/// Ids are explicit and must keep their numbers, because the numeric value identifies the account
/// type. New entries take the next free number after 15.
/// </summary>
public enum DCAccountType
{
	DC_Anonymous            = 0,			// (这个参数通常用于Native)游戏账户匿名 
	DC_Registered           = 1,			// (这个参数通常用于Native)注册游戏账户

	// 第三方账户类型：	
	DC_SianWeibo            = 2,			//--新浪微博
	DC_QQ                   = 3,			//--腾讯QQ
	DC_TencentWeibo         = 4,			//--腾讯微博
	DC_ND91                 = 5,			//--九一帐号
	IndonesiaSDK            = 6,			//--印度尼西亚企业渠道
	HuaweiSDK               = 7,			//--HUAWEI
	GooglePlaySDK           = 8,			//--Googgle Play账号登陆
	DorlezaSDK               = 9,			//--Gamtee登陆账号 
	FacebookIxvitixSDK = 10,			//--Facebook登陆账号
	HuaweiMexicoSDK         = 11,			//--HUAWEIMexico
	PocketRiverSDK          = 12,			//--口袋河流
	TelneNorSDK              = 13,			//--疯雷api
	DC_Type9                = 14,
	DC_Type10               = 15,
};

/// <summary>
/// Unknown is 0, so an unset gender defaults to it.
/// </summary>
public enum DCGender
{
	DC_UNKNOWN = 0,
	DC_MALE = 1,
	DC_FEMALE = 2,
};

/// <summary>
/// Task types start at 1, so 0 is left unassigned.
/// </summary>
public enum DCTaskType
{
	DC_GuideLine    = 1,    // 引导
	DC_MainLine     = 2,    // 主线
	DC_BranchLine   = 3,    // 支线
	DC_Daily        = 4,    // 日常
	DC_Activity     = 5,    // 活动
	DC_Other        = 6,    // 其他
};
