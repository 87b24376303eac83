/// <summary>
/// 主场景菜单类型
/// </summary>
public enum MaimSceneMenuType
{
	//无尽之塔
	Wujinzhita = 1,
	//矿坑
	Kuangkeng,	
	//竞技场
	Jinjichang,	
	//试练场
	Shilianchang,	
	//酒馆
	JiuGuan,
	//勇士迷宫
	BraveMaze,
    //商店
    Store,
    //充值
    Charge,
    //角色
    Role,
	//联盟
	Guild,
	//铁匠铺
	Blacksmith,
    //好友
    Friend,
    //试炼场
    Risk,
    //排行
    Rank,
    //日志
    Log,
    //成就
    Achievement,
    //设置
    Settting,
    /// <summary>
    /// Members from here on have implicit values following Settting; inserting one shifts all later
    /// values.
    /// </summary>
    RongLu,

	//主角属性/强化
	SystemFirstHero,
	SystemSecondHero,
	SystemThirdHero,
	SystemFourth,

	SystemGemcombine,
	SystemGemMount,
	SystemStrength,
	SystemEvolve,
	SystemReform,
	SystemTraining,

	RoleSkill,
	
	BraveMazeJuRen,
	RoleEvolve,
	//祈祷
	Prayer,
	MysteryStore,
    LostZone,
    GemMaze,
	WorldBoss,
    Bag,//背包
    Quset,
    FinalSkill,//终极技能
    Coliseum,//竞技场
	Yuanzheng,//远征

	/// <summary>
	/// count is the number of members plus one, because numbering starts at 1.
	/// </summary>
	count

}
