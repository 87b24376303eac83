/*
 * Acts as the shared store for client game data: one DataCenter instance, reached through
 * Singleton<DataCenter>.Ins, holds per-system data objects that screens and logic read and write
 * directly. initialize must run before most use, since it creates the login, role, hire, guild,
 * player, level, chat, friend, challenge, quest and coliseum data; fields set neither there nor by
 * an initializer stay null until assigned. After login, InitRoleReponse copies the server's role
 * record into the login and player data and then notifies listeners. The choosedRole and
 * enemyPlayer properties pick which mode's data to use from flags on the Yuanzheng, challenge,
 * arcade and friend data.
 */
using System.Collections.Generic;
using ClientProtocol;
using UnityEngine;

/// <summary>
/// 游戏数据中心模块，保存临时 永久游戏数据，程序数据资源相关不保存进来。
/// </summary>
public class DataCenter : Singleton<DataCenter>
{
    /// <summary>
    /// GameLogin业务逻辑下的临时数据
    /// </summary>
    public GameLoginLogicData mGameLoginLogicData;

    public GameHeroEmployUiData mGameHeroEmployUiData;
    public GameRoleSystemUiData mGameRoleSystemUiData;
    /// <summary>
    /// 深渊矿坑信息
    /// </summary>
    public AbyssMineUiData mAbyssMineUiData = new AbyssMineUiData();
    /// <summary>
    /// 本地存储的数据
    /// </summary>
    public LocalDataMg mLocalDataMg;
    /// <summary>
    /// 雇佣界面可雇佣总数
    /// </summary>
    public int mCanHireHeroNum;
    /// <summary>
    /// 佣兵副本新加的佣兵数量
    /// </summary>
    public int currentAddedHeroNums;
    /// <summary>
    /// 玩家相关数据
    /// </summary>
    public PlayerData m_PlayerData;
    /// <summary>
    /// 可购买的佣兵信息
    /// </summary>
    public List<ShopHeroData> m_HasShopHerosList;
    /// <summary>
    /// 战斗相关数据
    /// </summary>
    public CombatData m_CombatData;
    /// <summary>
    /// 关卡相关数据
    /// </summary>
    public LevelData m_LevelData;
    /// <summary>
    /// 聊天相关数据
    /// </summary>
    public ChatMsgData m_ChatMsgData;
    /// <summary>
    /// 好友相关数据
    /// </summary>
    public FriendData m_FriendData;
    /// <summary>
    /// 邮件列表
    /// </summary>
    public List<Cmd.Log_Response> mLogItemList = new List<Cmd.Log_Response>();
    /// <summary>
    /// 系信息列表
    /// </summary>
    public List<Cmd.Email_Response> mEmailItemList = new List<Cmd.Email_Response>();
    /// <summary>
    /// 大迷宫（特技）
    /// </summary>
    public BraveMazeData m_BraveMazeData;
    /// <summary>
    /// 充值数据
    /// </summary>
    public List<ChargeData> m_ChargeList;

    /// <summary>
    /// 首次充值数据
    /// </summary>
    public List<ChargeFirstData> m_ChargeFirstList;

    /// <summary>
    /// 支付中心和平台的映射
    /// </summary>
    public List<int> m_ChargeIdList;

    public List<string> m_GPChargeIdList;

    /// <summary>
    /// 任务（成就）数据
    /// </summary>
    public QuestRelevantData m_QuestRelevantData;
    /// <summary>
    /// 后端下发的任务（成就）数据
    /// </summary>
    public Dictionary<int, QuestData> m_QuestDatas;
    /// <summary>
    /// 排行榜数据
    /// </summary>
    public RankingUiData mRankingData = new RankingUiData();
    /// <summary>
    /// 主线引导
    /// </summary>
    public MainGuideData m_GuideData;
    /// <summary>
    /// 军团信息
    /// </summary>
    public GuildDataCenter m_GuildData;
    /// <summary>
    /// 运营活动关闭了的活动数据
    /// </summary>
    public List<Cmd.ActivityData> m_EndActivetyDatas = new List<Cmd.ActivityData>();

    /// <summary>
    /// These activity and business collections, like the other collections with initializers here,
    /// are created with the instance and are not cleared by initialize, so they keep their contents
    /// across a second initialize call.
    /// </summary>
    public Dictionary<int, NewActivityConf> m_NewActivityData = new Dictionary<int, NewActivityConf>();
    public Dictionary<int, NewActivityState> m_unRewardNewActivityState = new Dictionary<int, NewActivityState>();
    public List<int> m_CompleteNewActivity = new List<int>();

    public Dictionary<int, Cmd.BusinessData_Response> m_BusinessDataList = new Dictionary<int,Cmd.BusinessData_Response>();

    public int RechargeTokenTodayNums;

    public ChallengeData m_ChallengeData;
    /// <summary>
    /// 新手任务
    /// </summary>
    public NewbieTrainingLogicData m_NewbieTrainingLogicData;

    /// <summary>
    /// 世界BOSS数据
    /// </summary>
    public WorldBossData m_WorldBossData = new WorldBossData();
    /// <summary>
    /// 签到列表
    /// </summary>
    public Cmd.SignList m_SignListData;
    /// <summary>
    /// 神秘商店列表
    /// </summary>
    public Cmd.MshopData m_MshopData;

    public Cmd.AshopData m_AshopData;

    public ActivityNoticeDatas		m_ActivityNoticeDatas;

    public Cmd.RealSkill_List	m_RealSkill_List;

    /// <summary>
    /// Created with the instance; choosedRole and enemyPlayer read its isInYuanzheng flag before
    /// anything else, so it must not be null.
    /// </summary>
    public YuanzhengData m_YuanzhengData = new YuanzhengData();

    public ColiseumData m_ColiseumData;
    public MercenaryConfig m_NextOpendSystemData;
    public bool ms_bFirstLoadBlessingData;
    public Dictionary<ClientProtocol.RedPointType, bool> S2CRedPointMap = new Dictionary<ClientProtocol.RedPointType, bool>();
    public List<int> m_lstActiveHeadIconlist = new List<int>();
    public List<MercenaryHeadData> m_lstHeroIconList = new List<MercenaryHeadData>();
    /// <summary>
    /// 角色选择转动列表
    /// </summary>
    public List<RoleData> choosedRole
    {
        // Checks modes in a fixed priority: Yuanzheng, then challenge, then arcade, falling back
        // to the player's own list; if two flags are set, the earlier one wins. It reads through
        // the singleton instance and needs m_ChallengeData and m_PlayerData to exist, which
        // initialize provides.
        get
        {
            if (Singleton<DataCenter>.Ins.m_YuanzhengData.isInYuanzheng)
            {
                return Singleton<DataCenter>.Ins.m_YuanzhengData.choosedRole;
            }
            if (Singleton<DataCenter>.Ins.m_ChallengeData.isInChallenge)
            {
                return Singleton<DataCenter>.Ins.m_ChallengeData.choosedRole;
            }
            if (Singleton<ArcadeMG>.Ins.m_ArcadeData.isInArcade)
            {
                return Singleton<ArcadeMG>.Ins.m_ArcadeData.choosedRole;
            }
            return Singleton<DataCenter>.Ins.m_PlayerData.choosedRole;
        }
        // Writes to the same target the getter would read under the current flags, so a list set
        // here is what the getter returns until a flag changes.
        set
        {
            if (Singleton<DataCenter>.Ins.m_YuanzhengData.isInYuanzheng)
            {
                Singleton<DataCenter>.Ins.m_YuanzhengData.choosedRole = value;
                return;
            }
            if (Singleton<DataCenter>.Ins.m_ChallengeData.isInChallenge)
            {
                Singleton<DataCenter>.Ins.m_ChallengeData.choosedRole = value;
                return;
            }
            if (Singleton<ArcadeMG>.Ins.m_ArcadeData.isInArcade)
            {
                Singleton<ArcadeMG>.Ins.m_ArcadeData.choosedRole = value;
                return;
            }
            Singleton<DataCenter>.Ins.m_PlayerData.choosedRole = value;
        }
    }

    /// <summary>
    /// 挑战目标
    /// </summary>
    public PlayerData enemyPlayer
    {
        // Resolves the opponent with Yuanzheng first, then the friend flag, and otherwise the
        // challenge data; arcade mode is not consulted here, unlike in choosedRole. m_FriendData
        // must exist, so initialize has to have run.
        get
        {
            if (Singleton<DataCenter>.Ins.m_YuanzhengData.isInYuanzheng)
            {
                return Singleton<DataCenter>.Ins.m_YuanzhengData.m_ChallengePlayer;
            }
            if (Singleton<DataCenter>.Ins.m_FriendData.IsInFriend)
            {
                return Singleton<DataCenter>.Ins.m_FriendData.m_ChallengePlayer;
            }
            return Singleton<DataCenter>.Ins.m_ChallengeData.m_ChallengePlayer;
        }
        // Follows the same order as the getter, so a value written here is read back as long as
        // the flags stay the same.
        set
        {
            if (Singleton<DataCenter>.Ins.m_YuanzhengData.isInYuanzheng)
            {
                Singleton<DataCenter>.Ins.m_YuanzhengData.m_ChallengePlayer = value;
                return;
            }
            if (Singleton<DataCenter>.Ins.m_FriendData.IsInFriend)
            {
                Singleton<DataCenter>.Ins.m_FriendData.m_ChallengePlayer = value;
                return;
            }
            Singleton<DataCenter>.Ins.m_ChallengeData.m_ChallengePlayer = value;
        }
    }

    /// <summary>
    /// 初始化游戏中的角色数据
    /// </summary>
    /// <param name="rd">Rd.</param>
    public void InitRoleReponse(Cmd.Role_Reponse rd)
    {
        // Requires initialize to have run, since mGameLoginLogicData and m_PlayerData are created
        // there; the role name is stored in both the login info and the player data.
        mGameLoginLogicData.loginInfo.role_Name = rd.rolename;

        // Copies the response fields onto the player record one to one, taking the VIP, corps,
        // quest and skill values as sent.
        m_PlayerData.PlayerName = rd.rolename;
        m_PlayerData.VIPLevel = rd.viplevel;
        m_PlayerData.VIPexp = rd.viptub;
        m_PlayerData._CorpsLevel = rd.mclevel;
        m_PlayerData._CorpsExp = rd.mctub;
        m_PlayerData._LastMainQuest = rd.lasttask;
        m_PlayerData.LevelMopupCDTimeStamp = rd.mopuptime;
        m_PlayerData.m_LastNewbies = rd.newbies;
        m_PlayerData.m_authcard = rd.authcard;
        m_PlayerData.m_authtime = rd.authtime;
        m_PlayerData.finalSkillId = rd.skillidx;
        m_PlayerData.finalSkillLv = rd.skilllv;
        m_PlayerData.renameCount = rd.rename_count;
        m_PlayerData.headIconID = rd.avatar;
        //notice vip service on ui
        EventMG.GameEvent.PostEvent(GameEventType.LoginVIPUser, null, null, EventHandleType.InUpdate);
        //notice the system to update box activity
        Singleton<SystemMG>.Ins.Init();
    }

    /// <summary>
    /// 数据中心初始化
    /// </summary>
    public void initialize()
    {
        // Local storage is set up first and the other systems follow in this order. Each helper
        // makes a new object, so calling initialize again discards all data these fields held.
        initializeLocalDataMg();
        initializeGameLoginLogicData();
        initializeRoleSystemUiData();
        initializeHeroEmployUiData();
        initializeGuildData();
        initializePlayerData();
        initializeLevelData();
        initializeChatMsgData();
        initializeFriendData();
        initializeChallengeData();
        InitializeQuestData();
        initializeColiseumData();
    }

    /// <summary>
    /// Each helper below follows the same pattern: construct the object, then call its own setup
    /// method so it is ready before the next helper runs.
    /// </summary>
    private void initializeLocalDataMg()
    {
        mLocalDataMg = new LocalDataMg();
        mLocalDataMg.initialize();
    }

    private void initializeGameLoginLogicData()
    {
        mGameLoginLogicData = new GameLoginLogicData();
        mGameLoginLogicData.Initialize();
    }

    private void initializeRoleSystemUiData()
    {
        mGameRoleSystemUiData = new GameRoleSystemUiData();
        mGameRoleSystemUiData.Initialize();
    }
    //英雄雇佣界面
    private void initializeHeroEmployUiData()
    {
        mGameHeroEmployUiData = new GameHeroEmployUiData();
        mGameHeroEmployUiData.Initialize();
    }

    private void initializeGuildData()
    {
        m_GuildData = new GuildDataCenter();
        m_GuildData.Init();
    }

    private void initializePlayerData()
    {
        m_PlayerData = new PlayerData();
        m_PlayerData.initialize();
    }

    private void initializeLevelData()
    {
        m_LevelData = new LevelData();
        m_LevelData.initialize();
    }

    private void initializeChatMsgData()
    {
        m_ChatMsgData = new ChatMsgData();
        m_ChatMsgData.initialize();
    }

    private void initializeFriendData()
    {
        m_FriendData = new FriendData();
        m_FriendData.initialize();
    }

    /// <summary>
    /// Challenge and coliseum data are only constructed; there is no separate setup call for them
    /// here.
    /// </summary>
    private void initializeChallengeData()
    {
        m_ChallengeData = new ChallengeData();
    }

    private void initializeColiseumData()
    {
        m_ColiseumData = new ColiseumData();
    }

    /// <summary>
    /// 初始化任务，成就数据
    /// </summary>
    void InitializeQuestData()
    {
        m_QuestRelevantData = new QuestRelevantData();
        m_QuestDatas = new Dictionary<int, QuestData>();
    }
}
