/// <summary>
/// 游戏事件系统使用的枚举
/// </summary>

public enum GameEventType
{
    /// <summary>
    /// Explicit values below are persisted or exchanged as numbers, so renumbering an existing
    /// member changes its meaning; values jump from 44 to 101 and 104.
    /// </summary>
    Default =0, //用于未知类型的初始值

    /// 队伍类

    //我方队伍等级提升
    LevelUpCorps = 1,
    //VIP等级提升
    LevelUpVIP = 2,
    //开启技能等级
    LevelUpTalent = 3,
    //强化英雄次数
    StrengthHeroTimes = 4,
    //升星（晋级）英雄次数
    UpGradeHeroTimes = 5,
    //充值钻石
    RechargeToken = 6,
    //拥有钻石（自有钻石大于N）
    OwnToken = 7,
    //消耗钻石
    ConsumeToken = 8,
    //自0点开始，使用钻石 钻石数量
    ConsumeTokenFromZeroOn = 9,

    /// 装备类

    //装备强化达到等级
    StrengthLevelUpEquip = 10,
    //强化装备次数
    StrengthEquipTimes = 11,
    //升阶（升级）装备次数
    UpgradeEquipTimes = 12,
    //重铸装备次数
    ReformEquipTimes = 13,
    //通过强化重铸装备的次数
    ReformStrengthEquipTimes = 14,

    /// 宝石类

    //合成宝石的次数
    SyntheticJewelTimes = 15,
    //宝石修复次数
    FixJewelTimes = 16,

    /// 物品类

    //获得指定物品
    GainAppointedItem = 17,
    //获得指定品质装备
    GainAppointedQualityEquip = 18,
    //佩戴指定品质装备
    WearAppointedQualityEquip = 19,
    //使用道具功能使用道具包含基础物品（如金币药水）
    UseAppointItem = 20,

    /// 战斗类

    //将战力提升到
    UpFightingCapacity = 21,
    //累积消灭……数量（消灭怪物从0开始不重置）
    KilledMonster = 22,
    //自0点开始，消灭怪物 怪物数量
    KilledMonsterFromZeroOn  =23,
    //消灭指定ID怪物
    KilledAppointedMonster = 24,
    //挑战关卡
    ChallengeAppointedLevel = 25,
    //通关关卡 通关的关卡
    PassAppointedLevel = 26,
    //自0点开始，通关关卡 通关的关卡
    PassAppointedLevelFromZeroOn = 27,
    //从第1关开始，通关的星级
    WonLevelStar = 28,
    //试炼场连续挑战
    ChallengeTrialsLevelContinuous = 29,
    //累计登录天数
    LoginContinuous = 30,
    //登录VIP用户 登录日期（不重置）
    LoginVIPUser = 31,

    /// 联盟类

    //添加好友
    AddFriends = 32,
    //拥有好友
    OwnFriends = 33,
    //偷取体力 偷取体力的次数 timetamp
    StealPhysicalTimes = 34,
    //创建或加入联盟
    CreateOrAddGuild = 35,
    //联盟贡献度 拥有联盟贡献度个数 timestamp
    OwnGuildContribution = 36,
    //消耗联盟贡献度 消耗指定额度联盟贡献度 timestamp
    UseGuildContribution = 37,
    //拥有讨伐积分
    OwnChallengePoint = 38,
    //消耗讨伐积分
    UseChallengePoint = 39,

    /// 功能类

    //出战指定英雄
    OutToFightHero = 40,
    //跳转至指定UI
    JumpToAppointUI = 41,
    //完成主线任务
    RewardMainQuest = 42,
    //所有技能等级提升
    LevelUpAllTalent = 43,
    //所有装备强化至
    StrengthLevelUpAllEquip = 44,

    /// 新手引导事件

    //充值钻石 钻石数量 the timestamp
    RechargeTokenToday = 101,

    /// 杯具类

    //招募
    HeroNumsChanged = 104,
};
