/*
 * A lazily created singleton that survives scene loads turns UiPrefabName values into prefab paths
 * through a 175-slot array and asks UIMG to instantiate them as plain, modeless or modal UI. Every
 * show call optionally plays a click sound, gets the instance from UIMG, positions it, stores it
 * in cachePrefab under its enum key and broadcasts a displayed event. UnshowUI reverses this: it
 * drops the cache entry, broadcasts a destroyed event and hands the object to UIMG for removal.
 * JumpToUI waits, then messages the cached instance, so it only reaches a UI shown through this
 * class and not yet unshown. InitPrefabPath must have run before any show call, because until then
 * every slot of the path array is null.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
/// <summary>
/// UiFactory
/// 可通过7个方法动态生成不同类型的UI（传参：UI prefab 完整prefab名，非基础加载prefab。传返参：GameObject 生成的UIbackground实例）
/// ShowModelessUI(无参)new UnityEngine.Vector3(0f, 0f, 0f)
/// ShowModelessUI(有参)pos
/// ShowModalUI(无参)new UnityEngine.Vector3(0f, 0f, 0f)
/// ShowModalUI(有参)pos
/// ShowUIWithoutUpdateZ(无参)new UnityEngine.Vector3(0f, 0f, 0f)
/// UnshowUI
/// </summary>
public class UiFactory : MonoBehaviour
{
    
    /// <summary>
    /// Backing field for Ins; it stays null until the first read of Ins.
    /// </summary>
    private static UiFactory _ins=null;
    public static UiFactory Ins
    {
        get
        {
            // On the first read, a new GameObject named UIFactory is created and this component is
            // added to it. DontDestroyOnLoad keeps that object, and so the cache and the path
            // table, alive across scene changes. Later reads return the same component.
            if(_ins==null)
            {
                GameObject pro=new GameObject("UIFactory");
                DontDestroyOnLoad(pro);
                _ins=pro.AddComponent<UiFactory>();
            }
            return _ins;
        }
    }

    /// <summary>
    /// Indexed by (int)UiPrefabName, so valid values run from 0 to 174, and a larger value throws
    /// IndexOutOfRangeException in the show methods. Slots that InitPrefabPath never writes, such
    /// as 115 and 119, stay null and reach UIMG as a null path.
    /// </summary>
    private string[] UiPrefbBox = new string[175];

    //缓存ui实例
    public Dictionary<UiPrefabName, GameObject> cachePrefab = new Dictionary<UiPrefabName, GameObject>();

    /// <summary>
    /// Writes each path into the slot of its enum value. Assignments are grouped by feature rather
    /// than by index, which is harmless because every line writes its own slot. Running it again
    /// rewrites the same values. Paths are handed to UIMG unchanged, so they must match the asset
    /// layout that UIMG loads from.
    /// </summary>
    public void InitPrefabPath()
    {
        //login
        UiPrefbBox[0] = "Prefab/UI/LoginPanel/LoginPanel";
        UiPrefbBox[1] = "Prefab/UI/LoginPanel/RegPanel";
        UiPrefbBox[2] = "Prefab/UI/LoginPanel/StartGamePanel";
        UiPrefbBox[3] = "Prefab/UI/LoginPanel/FirstLoginPanel";
        UiPrefbBox[4] = "Prefab/UI/LoginPanel/VisitorLoginPanel";
        UiPrefbBox[5] = "Prefab/UI/LoginPanel/AccountLoginPanel";
        UiPrefbBox[6] = "Prefab/UI/LoginPanel/NewMainLoginPanel";
        UiPrefbBox[7] = "Prefab/UI/LoginPanel/BindingPanel";
        UiPrefbBox[8] = "Prefab/UI/LoginPanel/SrvSelectPanel";
        UiPrefbBox[9] = "Prefab/UI/LoginPanel/RoleCreate";
        UiPrefbBox[10] = "Prefab/UI/LoginPanel/RoleSelectPanel";
        UiPrefbBox[11] = "Prefab/UI/LoginPanel/LoginErrorNotice";
        UiPrefbBox[13] = "Prefab/UI/LoginPanel/WaitProBar";
        UiPrefbBox[30] = "Prefab/UI/LoginPanel/Item";
        UiPrefbBox[29] = "Prefab/UI/LoginPanel/ScrollView";

        //loginload
        UiPrefbBox[12] = "Prefab/UI/LoadPanel/LoadingPanel";

        //创建角色展示提示
        UiPrefbBox[14] = "Prefab/UI/LoginPanel/CreateRoleSuccessAward";

        //role
        UiPrefbBox[15] = "Prefab/UI/RolePanel/RolePanel";
        // Slot 35 below holds the same path, so two enum values open the same panel but are cached
        // under separate keys.
        UiPrefbBox[17] = "Prefab/UI/HeroShop/HeroShopOnePanel";
        UiPrefbBox[18] = "Prefab/UI/RolePanel/StarEvolve";
        UiPrefbBox[19] = "Prefab/UI/RolePanel/UpQualityPanel";
        //三个角色脱战上场队列
        UiPrefbBox[20] = "Prefab/UI/RolePanel/EditRoleQueue";
        UiPrefbBox[21] = "Prefab/UI/RolePanel/ItemStaticsInfo";
        UiPrefbBox[22] = "Prefab/UI/RolePanel/ItemAttributesItem";
        UiPrefbBox[23] = "Prefab/UI/RolePanel/ItemAttributesWithHole";
        UiPrefbBox[24] = "Prefab/UI/RolePanel/SkillSlotShine";
        UiPrefbBox[25] = "Prefab/UI/RolePanel/BuyAndSellBoxSecondConfirm";
        UiPrefbBox[26] = "Prefab/UI/RolePanel/BagPanel1";

        //攻守面板
        UiPrefbBox[16] = "Prefab/UI/RolePanel/AttackDeffendDesc";

        //evolve
        UiPrefbBox[27] = "Prefab/UI/RolePanel/RoleEvolvePreviewPanel";
        UiPrefbBox[28] = "Prefab/UI/RolePanel/RoleEvolveSuccessPanel";

        //MainScene
        UiPrefbBox[31] = "Prefab/UI/MainScenePanel/MainScene";

        //公告系统
        UiPrefbBox[32] = "Prefab/UI/Activity/AnnouncementPanel";

        //store
        UiPrefbBox[33] = "Prefab/UI/MarketPanel/MarketPanel";

        UiPrefbBox[34] = "Prefab/UI/MarketPanel/MaoxianGonghuiPanel";

        UiPrefbBox[35] = "Prefab/UI/HeroShop/HeroShopOnePanel";
        UiPrefbBox[36] = "Prefab/UI/MarketPanel/BlacksmithRolePanel";
        UiPrefbBox[37] = "Prefab/UI/MarketPanel/ChatPanelPro";
        UiPrefbBox[38] = "Prefab/UI/MarketPanel/ShowItemPanel";
        UiPrefbBox[39] = "Prefab/UI/MarketPanel/ChatContactPanel";
        UiPrefbBox[40] = "Prefab/UI/MarketPanel/StorePanel";
        // Slots 170 and 171 sit with the other store paths even though their indexes come near the
        // end of the table.
        UiPrefbBox[170] = "Prefab/UI/MarketPanel/MainStorePanel";
        UiPrefbBox[171] = "Prefab/UI/MarketPanel/GarbageSellPanel";

        //公会
        UiPrefbBox[42] = "Prefab/UI/Guild/GuildStorePanel";

        UiPrefbBox[41] = "Prefab/UI/Guild/GuildRankingPanel";

        UiPrefbBox[43] = "Prefab/UI/Guild/GuildPresentPanel";

        UiPrefbBox[44] = "Prefab/UI/Guild/GuildInstancePanel";

        UiPrefbBox[45] = "Prefab/UI/Guild/CreateGuildPanel";
        UiPrefbBox[46] = "Prefab/UI/Guild/GuildDetailPanel";
        UiPrefbBox[47] = "Prefab/UI/Guild/GuildPowerPanel";

        //loading界面
        UiPrefbBox[48] = "Level/SceneCover";

        //活动中心
        UiPrefbBox[49] = "Prefab/UI/BenefitActivity/BenefitActivityPanel";

        UiPrefbBox[50] = "Prefab/UI/BenefitActivity/RunningdaysLogin";

        UiPrefbBox[51] = "Prefab/UI/BenefitActivity/OnlineAward";

        UiPrefbBox[52] = "Prefab/UI/BenefitActivity/LotteryPanel";

        //转职系统
        UiPrefbBox[53] = "Prefab/UI/Transfer/TransferRoleSelectPanel";
        UiPrefbBox[54] = "Prefab/UI/Transfer/TransferDetailPanel";

        //商店-坑爹的宝石商店
        UiPrefbBox[55] = "Prefab/UI/MarketPanel/JewelShopPanel";

        //朋友系统（UI界面名字差别特别大）
        UiPrefbBox[56] = "Prefab/UI/FriendPanel/FriendPanel";
        UiPrefbBox[57] = "Prefab/UI/FriendPanel/FriendAddPanel";
        UiPrefbBox[58] = "Prefab/UI/FriendPanel/FriendItem";
        UiPrefbBox[59] = "Prefab/UI/FriendPanel/FriendAddItem";
        UiPrefbBox[60] = "Prefab/UI/FriendPanel/FriendReportPanel";
        UiPrefbBox[61] = "Prefab/UI/FriendPanel/FriendRulePanel";

        //坑爹的装备合成
        UiPrefbBox[62] = "Prefab/UI/MarketPanel/EquipWorkshopPanel";

        //1.11阵容替换系统
        UiPrefbBox[63] = "Prefab/UI/RolePanel/TeamInforPanel";

        //暂停
        UiPrefbBox[64] = "Prefab/UI/Combat/CombatPausePanel";

        //战败
        UiPrefbBox[66] = "Prefab/UI/LevelUIs/LevelLose/LevelLosePanel";

        //胜利
        UiPrefbBox[67] = "Prefab/UI/LevelUIs/LevelVictory/LevelVictoryPanelV2";

        //通关评星奖励界面
        UiPrefbBox[68] = "Prefab/UI/LevelUIs/LevelReward/LevelRewardPanel";

        //消息提示窗口
        UiPrefbBox[69] = "Prefab/UI/MsgPanel/MsgPanel";

        //退出游戏
        UiPrefbBox[70] = "Prefab/UI/MsgPanel/GameQuitPanel";

        //副本
        UiPrefbBox[65] = "Prefab/UI/LevelUIs/Levels/LevelPanel";

        //推图主界面
        UiPrefbBox[71] = "Prefab/UI/LevelUIs/Levels/LevelInforPanel";
        UiPrefbBox[73] = "Prefab/UI/LevelUIs/Levels/LevelFloorUnlockedInformPanel";
        UiPrefbBox[74] = "Prefab/UI/LevelUIs/Levels/NewLevelFloorUnlockedInformPanel";
        UiPrefbBox[72] = "Prefab/UI/LevelUIs/Levels/LevelFloorIntroPanel";

        //获得当前楼层星星奖励
        UiPrefbBox[75] = "Prefab/UI/LevelUIs/LevelFloorStarReward/LevelFloorRewardPanel";
        UiPrefbBox[76] = "Prefab/UI/LevelUIs/Levels/LevelMopupProgressPanel";

        //无尽
        UiPrefbBox[77] = "Prefab/UI/Arcade/ArcadePanel";
        UiPrefbBox[78] = "Prefab/UI/Arcade/ArcadeVictoryPanel";
        UiPrefbBox[79] = "Prefab/UI/Arcade/ArcadeRewardDescPanel";
        UiPrefbBox[80] = "Prefab/UI/Arcade/ArcadeRankPanel";
        UiPrefbBox[81] = "Prefab/UI/Arcade/ArcadeResultCalculatePanel";
        UiPrefbBox[82] = "Prefab/UI/Arcade/ArcadeMopupRewardPanel";
        UiPrefbBox[83] = "Prefab/UI/Arcade/ArcadeRulePanel";
        UiPrefbBox[84] = "Prefab/UI/Arcade/ArcadeStorePanel";

        //竞技场
        UiPrefbBox[85] = "Prefab/UI/Arena/ArenaCombatResultPanel";
        UiPrefbBox[86] = "Prefab/UI/Arena/ArenaFinalResultPanel";

        //邮箱
        UiPrefbBox[87] = "Prefab/UI/Mail/MailPanel";
        UiPrefbBox[88] = "Prefab/UI/Mail/MailLogItem";
        UiPrefbBox[89] = "Prefab/UI/Mail/MailAwardItem";

        //ak系统（藏宝阁）
        UiPrefbBox[90] = "Prefab/UI/AbyssMine/AbyssMine";
        UiPrefbBox[91] = "Prefab/UI/Award/AwardItem";
        UiPrefbBox[92] = "Prefab/UI/Award/AwardPopBox";
        UiPrefbBox[95] = "Prefab/UI/Award/OpenChestPanel";
        UiPrefbBox[96] = "Prefab/UI/RolePanel/OpenSkillPanel";

        UiPrefbBox[93] = "Prefab/UI/SetPanel/SetPanel";
        UiPrefbBox[94] = "Prefab/UI/SetPanel/BugCommitBox";

        //成就
        UiPrefbBox[97] = "Prefab/UI/Achievement/AchievementPanel";
        UiPrefbBox[98] = "Prefab/UI/Achievement/AchievementPopBox";

        //充值
        UiPrefbBox[99] = "Prefab/UI/Charge/ChargePanel";

        // Shares its final name with slot 10 but lives in a different folder, so it is a different
        // prefab.
        UiPrefbBox[100] = "Prefab/UI/Tutorial/RoleSelectPanel";
        UiPrefbBox[101] = "Prefab/UI/Tutorial/TutoDialogPanel";
        UiPrefbBox[102] = "Prefab/UI/Tutorial/TutoMsgPanel";
        UiPrefbBox[103] = "Prefab/UI/Tutorial/TutoPanel";
        UiPrefbBox[104] = "Prefab/UI/Tutorial/TutoSkipPanel";
        //VIP
        UiPrefbBox[105] = "Prefab/UI/Charge/VIPPanel";
        UiPrefbBox[106] = "Prefab/UI/Charge/EnergyChargePabel";
        UiPrefbBox[107] = "Prefab/UI/Charge/EnergyMenuPanel";

        //迷宫
        UiPrefbBox[108] = "Prefab/UI/Maze/MazePanel";
        UiPrefbBox[109] = "Prefab/UI/Maze/MazeChildPanel";

        //世界Boss
        UiPrefbBox[110] = "Prefab/UI/WorldBoss/WorldBossPanel";
        UiPrefbBox[111] = "Prefab/UI/WorldBoss/WorldBossRankingPanel";
        UiPrefbBox[112] = "Prefab/UI/WorldBoss/WorldBossResultCalculatePanel";

        //排行榜
        UiPrefbBox[113] = "Prefab/UI/Ranking/RankingPanel";

        //Tuto
        UiPrefbBox[114] = "Prefab/Sequence/Tuto";

        //LevelClock
        UiPrefbBox[116] = "Prefab/UI/LevelUIs/LevelInfo/LevelCDTimer";

        //每日任务
        UiPrefbBox[117] = "Prefab/UI/Quest/QuestPanel";

        //任务成就
        UiPrefbBox[118] = "Prefab/UI/Quest/QuestAchievePanel";

        //挑战关卡
        UiPrefbBox[120] = "Prefab/UI/Challenge/ChallengePanel";

        //挑战关卡结束页面
        UiPrefbBox[122] = "Prefab/UI/Challenge/ChallengeRulePanel";
        UiPrefbBox[123] = "Prefab/UI/Challenge/ChallengeWinPanel";
        UiPrefbBox[124] = "Prefab/UI/Challenge/ChallengeLosePanel";
        UiPrefbBox[125] = "Prefab/UI/Challenge/ChallengeAwardRule";
        UiPrefbBox[126] = "Prefab/UI/Challenge/ChallengeStorePanel";

        //挑战关卡时间
        UiPrefbBox[121] = "Prefab/UI/Challenge/ChallengeLevelCDTimer";

        //抽卡功能
        UiPrefbBox[127] = "Prefab/UI/HeroShop/HeroShopPanel";

        //抽卡功能-解锁英雄界面
        UiPrefbBox[128] = "Prefab/UI/HeroShop/HireHeroSuccess";

        //抽卡功能-花费元宝解锁英雄界面
        UiPrefbBox[129] = "Prefab/UI/HeroShop/HeroUnlockPopBox";

        //升星成功展示
        UiPrefbBox[130] = "Prefab/UI/MsgPanel/EvSuccessPanel";

        //战力界面
        UiPrefbBox[131] = "Prefab/UI/FightingCapacity/FightingCapacity";

        //佣兵等级提升
        UiPrefbBox[132] = "Prefab/UI/MercenaryGroup/MercenaryGroupLvUp";

        //阵容界面
        UiPrefbBox[133] = "Prefab/UI/MercenaryGroup/MercenaryInfoPanel";

        //新手试炼系统
        UiPrefbBox[134] = "Prefab/UI/NewbieTrainingCamp/NewbieTrainingCampPanel";
        UiPrefbBox[135] = "Prefab/UI/Effect/BlockInputWithPierce";
        //试炼教程
        UiPrefbBox[136] = "Prefab/UI/Tutorial/TutoArrow";
        //物品获取途径
        UiPrefbBox[137] = "Prefab/UI/GetGoodsWay/GetGoodsWayPanel";
        UiPrefbBox[138] = "Prefab/UI/GetGoodsWay/GetGoodsWayCellPanel";

        //龙神塔
        UiPrefbBox[139] = "Prefab/UI/PrayerPanel/PrayerPanel";
        UiPrefbBox[140] = "Prefab/UI/PrayerPanel/PrayerAwardPanel";
        UiPrefbBox[141] = "Prefab/UI/PrayerPanel/PrayerHeroSoulPanel";

        //活动签到
        UiPrefbBox[142] = "Prefab/UI/Activity/SignInPanel";
        UiPrefbBox[143] = "Prefab/UI/Activity/SignInRulePanel";
        //系统开启弹出框
        UiPrefbBox[144] = "Prefab/UI/Achievement/SystemOpenedPopBox";
        UiPrefbBox[145] = "Prefab/UI/Achievement/MainTaskPopBox";
        //神秘商店
        UiPrefbBox[146] = "Prefab/UI/MysteryStore/MysteryStorePanel";
        //首充活动
        UiPrefbBox[147] = "Prefab/UI/BenefitActivity/FirstChargeActivityPanel";
        //新功能说明公告公告
        UiPrefbBox[148] = "Prefab/UI/Activity/ActivityNoticePanel";
        //挖矿
        UiPrefbBox[149] = "Prefab/UI/DigGoldPanel/DigGoldPanel";
        //终极技能
        UiPrefbBox[150] = "Prefab/UI/FinalSkill/FinalSkillPanel";
        //竞技场Boss
        UiPrefbBox[151] = "Prefab/UI/Coliseum/ColiseumPanel";
        UiPrefbBox[152] = "Prefab/UI/Coliseum/AttackQueueEditPanel";
        UiPrefbBox[154] = "Prefab/UI/Coliseum/ColisuemStorePanel";
        UiPrefbBox[155] = "Prefab/UI/Coliseum/ColiseumRulePanel";
        UiPrefbBox[153] = "Prefab/UI/Coliseum/DefenseQueueEditPanel";
        UiPrefbBox[156] = "Prefab/UI/Coliseum/LookTargetCoilumeInfoPanel";
        UiPrefbBox[157] = "Prefab/UI/Coliseum/BattleReportPanel";
        UiPrefbBox[158] = "Prefab/UI/Coliseum/ColisuemRankPanel";
        UiPrefbBox[159] = "Prefab/UI/Coliseum/ColiseumEnemyPanel";
        UiPrefbBox[160] = "Prefab/UI/Coliseum/ColiseumChallengeTargetItem";

        //经验丹
        UiPrefbBox[161] = "Prefab/UI/HeroShop/HeroExpPanel";

        //强化
        UiPrefbBox[162] = "Prefab/UI/RolePanel/CombinePanel";

        //活动坑爹的3合1 BenefitActivityhaha
        UiPrefbBox[163] = "Prefab/UI/BenefitActivity/BenefitActivityPanel1";

        //远征
        UiPrefbBox[164] = "Prefab/UI/Yuanzheng/YuanzhengPanel";
        UiPrefbBox[165] = "Prefab/UI/Yuanzheng/YuanzhengRulePanel";
        UiPrefbBox[166] = "Prefab/UI/Yuanzheng/EditYuanzhengRoleQueue";
        UiPrefbBox[167] = "Prefab/UI/Yuanzheng/YuanzhengChestPanel";
        UiPrefbBox[168] = "Prefab/UI/Yuanzheng/YuanzhengStorePanel";

        //重构属性界面
        UiPrefbBox[169] = "Prefab/UI/RolePanel/RoleAttriInfoDesc";

        //编辑换名
        UiPrefbBox[172] = "Prefab/UI/MercenaryGroup/ChangeRoleNamePanel";
        UiPrefbBox[173] = "Prefab/UI/MercenaryGroup/ReheadIconPanel";

        //next系统
        UiPrefbBox[174] = "Prefab/UI/MercenaryGroup/NextOpenSystemPanel";

    }

    /// <summary>
    /// StartCoroutine called by method name passes only one object argument, so the three values
    /// are packed into a dictionary. The enum is stored as an int and cast back on the other side.
    /// The "frame" entry is a delay in seconds, not a frame count: with the default, the message
    /// goes out 0.7 s later.
    /// </summary>
    public void JumpToUI(UiPrefabName uiprefab, object jumpIdentity, float delayTime = 0.7f)
    {
        Dictionary<string, object> pars = new Dictionary<string, object>();
        pars.Add("name", (int)uiprefab);
        pars.Add("identity", jumpIdentity);
        pars.Add("frame", delayTime);
        StartCoroutine("_JumpToUI", pars);
    }

    /// <summary>
    /// Unpacks the dictionary built by JumpToUI. The keys and the boxed types (int, object, float)
    /// must match exactly, or the casts throw.
    /// </summary>
    public IEnumerator _JumpToUI(object obj)
    {
        Dictionary<string, object> pars = obj as Dictionary<string, object>;
        UiPrefabName uiprefab = (UiPrefabName)(int)pars["name"];
        object jumpIdentity = pars["identity"];
        float delayTime = (float)pars["frame"];
        // WaitForSeconds counts scaled time, so the jump is held back while Time.timeScale is 0.
        yield return new WaitForSeconds(delayTime);
        GameObject go;
        // TryGetValue leaves go null when the key is missing. Unity also reports a cached but
        // already destroyed object as null, so both cases lead to the error log below.
        cachePrefab.TryGetValue(uiprefab, out go);
        if (go != null)
        {
            // Calls every method named JumpToUI on the components of that GameObject. With the
            // default options, Unity logs an error if none of them has one.
            go.SendMessage("JumpToUI", jumpIdentity);
        }
        else
        {
            DebugEx.Error("Prefab not found in cache, the prefab's name is "+uiprefab.ToString());
        }
    }

    #region UI动态生成功能函数
    /// <summary>
    /// ShowUI
    /// 功能：
    /// 通过uiprefabpath、bmutex、bmodal、pos为实例化UI
    /// 通过uiprefabname,bmutex,bmodal,96Z值为实例化UI
    /// 通过uiprefabname,bmutex,bmodal为实例化UI
    /// 参数：
    /// bmutex 互斥参数 true时，代表 实例化的ui界面显示时会隐藏其他非该界面外所有正在显示的界面表现层
    /// bmodal 模态参数 true时，代表 实例化的ui界面显示时会阻挡其他界面的感应    ，如果bmutex参数为false时，模态error不可为true
    /// pos 93Z值
    /// updateZValue  激活当前界面
    /// </summary>
    public GameObject ShowUI(UiPrefabName uiprefabpath, bool bmutex, bool bmodal, Vector3 pos, UIEffectType effectType = UIEffectType.None, bool updateZValue=true)
    {
        // Any effect other than None plays the same sound, read from the sound table under a fixed
        // key. The sound plays before the UI is created.
        if (effectType != UIEffectType.None)
        {
            SoundManager.Ins.PlayAudio(Singleton<ConfigMG>.Ins.m_SoundTable.GetConfigByKey(330000001).SoundPath, false);
        }

        GameObject go;
        // With updateZValue true, bmutex and bmodal go to UIMG.ShowUI. Otherwise
        // UIMG.ShowUIWithoutUpdateZ is used, which receives neither flag, so they have no effect
        // on that path.
        if (updateZValue)
        {
            go = Singleton<UIMG>.Ins.ShowUI(UiPrefbBox[(int)uiprefabpath], bmutex, bmodal, effectType, true);
        }
        else
        {
            go = Singleton<UIMG>.Ins.ShowUIWithoutUpdateZ(UiPrefbBox[(int)uiprefabpath], effectType);
        }
        // The position is applied after UIMG has created the object. The overloads without pos
        // pass the origin.
        Singleton<UIMG>.Ins.SetUIPosition(go, pos);
        // Only the newest instance per enum key is kept. An earlier instance of the same prefab is
        // not destroyed here, and it can no longer be found by JumpToUI or by the cache cleanup in
        // UnshowUI.
        if(cachePrefab.ContainsKey(uiprefabpath))
        {
            cachePrefab[uiprefabpath] = go;
        }
        else
        {
            cachePrefab.Add(uiprefabpath, go);
        }
        // Broadcast after the cache update, so listeners that read cachePrefab already find the
        // new instance.
        Singleton<NotificationMG>.Ins.Broadcast<UiPrefabName, GameObject>(AllEvent.UiFactory_Displayed_Prefab, uiprefabpath, go);
        return go;
    }
    /// <summary>
    /// Same as the overload above, with the UI placed at the origin. Both bool flags default to
    /// false here.
    /// </summary>
    public GameObject ShowUI(UiPrefabName uiprefabpath, bool bmutex = false, bool bmodal = false, UIEffectType effectType = UIEffectType.None, bool updateZValue = true)
    {
        return ShowUI(uiprefabpath, bmutex, bmodal, new Vector3(0, 0, 0), effectType,updateZValue);
    }
    /// <summary>
    /// Works like ShowUI but always goes through UIMG.ShowModelessUI and has no option to skip the
    /// z update.
    /// </summary>
    public GameObject ShowModelessUI(UiPrefabName uiprefabname, bool bmutex, Vector3 pos, UIEffectType effectType = UIEffectType.None)
    {
        if (effectType != UIEffectType.None)
        {
            SoundManager.Ins.PlayAudio(Singleton<ConfigMG>.Ins.m_SoundTable.GetConfigByKey(330000001).SoundPath, false);
        }

        // The same null or out-of-range path rules as ShowUI apply, since the array is indexed the
        // same way.
        GameObject go = Singleton<UIMG>.Ins.ShowModelessUI(UiPrefbBox[(int)uiprefabname], bmutex, effectType);
        Singleton<UIMG>.Ins.SetUIPosition(go, pos);
        // Replaces the cached instance just as ShowUI does.
        if (cachePrefab.ContainsKey(uiprefabname))
        {
            cachePrefab[uiprefabname] = go;
        }
        else
        {
            cachePrefab.Add(uiprefabname, go);
        }
        // Sends the same displayed event as ShowUI, so listeners can't tell which show method was
        // used.
        Singleton<NotificationMG>.Ins.Broadcast<UiPrefabName, GameObject>(AllEvent.UiFactory_Displayed_Prefab, uiprefabname, go);
        return go;
    }
    /// <summary>
    /// Modeless UI at the origin, non-mutex by default.
    /// </summary>
    public GameObject ShowModelessUI(UiPrefabName uiprefabname, bool bmutex = false, UIEffectType effectType = UIEffectType.None)
    {
        return ShowModelessUI(uiprefabname, bmutex, new Vector3(0, 0, 0), effectType);
    }
    /// <summary>
    /// Identical to ShowModelessUI except that creation goes through UIMG.ShowModalUI.
    /// </summary>
    public GameObject ShowModalUI(UiPrefabName uiprefabname, bool bmutex, Vector3 pos, UIEffectType effectType = UIEffectType.None)
    {

        if (effectType != UIEffectType.None)
        {
            SoundManager.Ins.PlayAudio(Singleton<ConfigMG>.Ins.m_SoundTable.GetConfigByKey(330000001).SoundPath, false);
        }

        // bmutex is forwarded together with the modal request. The effect choice also goes to UIMG
        // for the opening animation.
        GameObject go = Singleton<UIMG>.Ins.ShowModalUI(UiPrefbBox[(int)uiprefabname], bmutex, effectType);
        Singleton<UIMG>.Ins.SetUIPosition(go, pos);
        // Replaces the cached instance just as the other show methods do.
        if (cachePrefab.ContainsKey(uiprefabname))
        {
            cachePrefab[uiprefabname] = go;
        }
        else
        {
            cachePrefab.Add(uiprefabname, go);
        }
        // Broadcast after caching, as in the other show methods.
        Singleton<NotificationMG>.Ins.Broadcast<UiPrefabName, GameObject>(AllEvent.UiFactory_Displayed_Prefab, uiprefabname, go);
        return go;
    }
    /// <summary>
    /// Modal UI at the origin, non-mutex by default.
    /// </summary>
    public GameObject ShowModalUI(UiPrefabName uiprefabname, bool bmutex = false, UIEffectType effectType = UIEffectType.None)
    {
        return ShowModalUI(uiprefabname, bmutex, new Vector3(0, 0, 0), effectType);
    }
    /// <summary>
    /// 通过uiprefabname实例化UI,不会影响其他界面的z值
    /// </summary>
    public GameObject ShowUIWithoutUpdateZ(UiPrefabName uiprefabname, UIEffectType effectType = UIEffectType.None)
    {
        // Passes false for updateZValue, which routes creation to UIMG.ShowUIWithoutUpdateZ. The
        // two false flags are never read on that path.
        return ShowUI(uiprefabname, false, false, effectType, false);
    }
    /// <summary>
    /// 功能：UnshowUI为实例化UI销毁
    /// 参数：uiprefabobject 实例化ui的引用
    /// </summary>
    public void UnshowUI(GameObject uiprefab, UIEffectType effectType = UIEffectType.None)
    {
        // Plays the same fixed-key sound as the show methods whenever an effect is requested,
        // before anything is removed.
        if (effectType != UIEffectType.None)
        {
            SoundManager.Ins.PlayAudio(Singleton<ConfigMG>.Ins.m_SoundTable.GetConfigByKey(330000001).SoundPath, false);
        }


        // Finds the enum key that holds this exact instance with a linear scan over the cache.
        foreach (var key in cachePrefab.Keys)
        {
            if (cachePrefab[key] == uiprefab)
            {
                Singleton<NotificationMG>.Ins.Broadcast<UiPrefabName>(AllEvent.UiFactory_Destroyed_Prefab, key);
                // Removing from the dictionary while enumerating its Keys would make the next
                // MoveNext throw. The break right after the removal prevents that, and it also
                // means only the first matching key is removed.
                cachePrefab.Remove(key);
                break;
            }
        }

        // Runs whether or not the object was found in the cache. An instance that was replaced in
        // the cache by a newer one is still removed by UIMG, but no destroyed event is broadcast
        // for it.
        Singleton<UIMG>.Ins.UnshowUI(uiprefab, effectType);
    }
    #endregion

}
