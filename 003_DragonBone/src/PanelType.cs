/// <summary>
/// UIMgr::Panel的类型枚举
/// </summary>
public enum PanelType
{
    Default = 0,
    /// <summary>
    /// Values 1 to 18 line up with MaimSceneMenuType members of the same name, which counts from 1
    /// implicitly; from SystemFirstHero onward the two enums diverge in order, so a cast between
    /// them is only valid for the first members.
    /// </summary>
    Wujinzhita = 1,                 //无尽之塔
    Kuangkeng = 2,                  //矿坑
    Jinjichang = 3,                 //竞技场
    Shilianchang = 4,               //试炼场
    JiuGuan = 5,                    //酒馆
    BraveMaze = 6,                  //勇士迷宫

    Store = 7,

	Charge = 8,

    Role = 9,

	Guild = 10,//联盟

	Blacksmith = 11,//铁匠
	
	Friend = 12,//好友

    Risk = 13,//试炼场

    Rank = 14,//排行

	Log = 15,//日志

	Achievement = 16,//成就

	Settting = 17,//设置

	RongLu = 18,//熔炉

	SystemFirstHero = 19,
	SystemSecondHero = 20,
	SystemThirdHero = 21,
	SystemFourth = 22,

	SystemGemcombine = 23,
	SystemGemMount = 24,
	SystemStrength = 25,
	SystemEvolve = 26,
	SystemReform = 27,
	SystemTraining = 28,

	RoleSkill = 29,
	
	BraveMazeJuRen = 30,
	RoleEvolve = 31,

	Quest = 32,

	MainScene = 33,
	RoleQueue = 34,
	InBattle = 35,
	HireSuccess = 36,
	Levelsubpanel = 37,

	Prayer = 38,
	GetAward = 39,
	MysteryStore = 40,

    BenefitActivity = 41, //活动

	BuyEnergy = 42,//buy energy

	FightCapacity = 43,//战力

	FirstCharge = 44,//首次充值

    LevelWin = 45,

    CropsLvUp = 46,

    GetGoodsWay = 47,

    ShortcutsBuy = 48, //快速购买，战力最低英雄

    BackPack = 49,// 背包

    HeroBackPack = 50, //装备背包

    LevelReward = 51, //关卡星级奖励

    HeroAttribute = 52,//英雄属性

    Vip  =53,

    DigGold = 54,

    /// <summary>
    /// From Coliseum on, values are implicit, so inserting a member before count shifts every later
    /// value.
    /// </summary>
    Coliseum = 55,    //竞技场
    WorldBoss,          //幻魔殿
    EveryDaySign,   //每日签到
    HeroExpDrug,     //英雄药剂
    CombineItem,    //道具合成

    Yuanzheng,    //远征
	NewActivity,  //新活动
	/// <summary>
	/// count is one past the last member and only stays correct if new members go above it.
	/// </summary>
	count
};
