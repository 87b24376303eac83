/*
 * Client side of the arcade mode: sends arcade requests to the main server and handles the
 * replies. Most request methods register their reply handler on EventMG.ProtocolEvent right before
 * sending. Each handler removes itself first, so it answers one reply per registration. Replies
 * carry an error code and a serialized payload, which handlers deserialize into _ArcadeData,
 * _RankingList or _ArcadeRewardItems for panels to read. The flags _IsArcadeWin, _IsWipeOut and
 * _IsBuyReset are set when a request is sent and read in its reply. m_ArcadeData holds per-hero
 * HP, loaded along with the panel data.
 */
using ProtoBuf;
using System.Collections.Generic;
using Cmd;
using UnityEngine;

public class ArcadeMG : Singleton<ArcadeMG>
{
    /// <summary>
    /// Latest arcade state from the server, replaced by both load and reset replies. Its
    /// templateidx is the level the level views and result requests use.
    /// </summary>
    public Cmd.ProGrd_Response _ArcadeData;    // 竞技场发送接受数据
    public Cmd.RankingList _RankingList;        // 竞技场发送接受数据
    public ItemList_Response _ArcadeRewardItems;       // 竞技场奖励列表
    private bool _IsArcadeWin;                          // 竞技场战斗结果
    private bool _IsWipeOut;                            // 竞技场是否是扫荡
    private bool _IsBuyReset;                           // 购买次数

    /// <summary>
    /// Callback passed to RequestArcadeEnter and called with the outcome of the enter reply. A
    /// later call replaces it.
    /// </summary>
    private ArcadeEnterDelegate _ArcadeEnterDelegate;

    public ArcadeData m_ArcadeData = new ArcadeData();

    /// <summary>
    /// Rank from the self-rank reply. It stays 20 until that reply sets it.
    /// </summary>
    public int _CurrentRank = 20;

    // 显示本体面板
    public void ShowArcadePanel(bool show = true)
    {
        // With show false only the data reload runs. That reload ends in a self-rank request,
        // which refreshes an open panel or broadcasts the entrance event.
        if(show)
        {
            UiFactory.Ins.ShowModalUI(UiPrefabName.ArcadePanel);
        }
        EventMG.ProtocolEvent.AddFunc(Net.NetProtocol.CP_LOAD_PROGRD, OnGetArcadeDataAndShowPanel);
        NetMG.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_LOAD_PROGRD, null);
    }

    // 显示竞技场排行榜
    public void ShowAracdeRankPanel()
    {
        EventMG.ProtocolEvent.AddFunc(Net.NetProtocol.CP_RANKING_PROGRD, OnGetArcadeRankData);

        Cmd.Ranking_Request requestData = new Cmd.Ranking_Request();

        requestData.requesttype = 1;    // 获取前三名

        NetMG.Ins.SendToMainSrv(Net.NetProtocol.CP_RANKING_PROGRD, requestData);
    }

    // 请求竞技场数据
    public void RequestArcadeData()
    {
        // Unlike the reply handler used by ShowArcadePanel, this one updates the score and
        // achievements but keeps the stored hero HP.
        EventMG.ProtocolEvent.AddFunc(Net.NetProtocol.CP_LOAD_PROGRD, OnGetArcadeData);
        NetMG.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_LOAD_PROGRD, null);

        // The team request goes out straight away, without waiting for the load reply.
        RequestArcadeTeam();
    }

    // 请求自己排名
    public void RequestArcadeSelfRank()
    {
        EventMG.ProtocolEvent.AddFunc(Net.NetProtocol.CP_SELFRANK_PROGRD, OnGetArcadeSelfRank);
        NetMG.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_SELFRANK_PROGRD, null);
    }

    // 请求重置竞技场
    public void RequestArcadeReset()
    {
        // Marks this as a free reset, so OnArcadeReset broadcasts no token change.
        _IsBuyReset = false;
        EventMG.ProtocolEvent.AddFunc(Net.NetProtocol.CP_RESET_PROGRD, OnArcadeReset);
        NetMG.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_RESET_PROGRD, null);
    }

    // 请求购买重置竞技场
    public void RequestBuyArcadeResetTime()
    {
        // The cost comes from the settings table. When the resource check returns false, nothing
        // is sent and no handler is registered.
        int needGold = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("DungeonResetGold").Value;      // 购买重置消耗
        if (!Singleton<GlobalMG>.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox(ResourceType.TOKEN, needGold))
        {
            return;
        }

        _IsBuyReset = true;
        // Both reset paths share OnArcadeReset, which removes itself from both protocols.
        EventMG.ProtocolEvent.AddFunc(Net.NetProtocol.CP_BUY_RESET, OnArcadeReset);
        NetMG.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_BUY_RESET, null);
    }

    // 请求购买清除扫荡cd
    public void RequestArcadeResetWipeOutCD()
    {
        int needGold = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("SaoDangCleanGold").Value;      // 购买重置消耗
        if (!Singleton<GlobalMG>.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox(ResourceType.TOKEN, needGold))
        {
            return;
        }
        EventMG.ProtocolEvent.AddFunc(Net.NetProtocol.CP_BUY_SWEEPRESET, OnArcadeWipeOutCDReset);
        NetMG.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_BUY_SWEEPRESET, null);
    }

    // 请求进入竞技场
    public void RequestArcadeEnter(int levelId, bool isWipeOut, ArcadeEnterDelegate del)
    {
        EventMG.ProtocolEvent.AddFunc(Net.NetProtocol.CP_ENTER_PROGRD, OnGetArcadeEnterResponse);

        Cmd.ProGrd_Request requestModel = new Cmd.ProGrd_Request();

        if ( isWipeOut )
        {
            requestModel.type = 2;  // 2为扫荡
        }
        else
        {
            requestModel.type = 1;  // 1为挑战
        }

        requestModel.templateidx = levelId;

        NetMG.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_ENTER_PROGRD, requestModel);

        // Kept for OnGetArcadeEnterResponse, which calls it with true on success or false on an
        // error code.
        _ArcadeEnterDelegate = del;
    }

    // 请求竞技场战果
    public void RequestArcadeResult(bool isWin, bool isWipeOut)
    {
        EventMG.ProtocolEvent.AddFunc(Net.NetProtocol.CP_EXTRACT_PROGRD, OnGetArcadeResult);

        // OnGetArcadeResult reads these to choose between the reward path and the failure path,
        // and to decide whether to reload.
        _IsArcadeWin = isWin;
        _IsWipeOut = isWipeOut;

        Cmd.ProGrd_Request requestModel = new Cmd.ProGrd_Request();

        if (isWin)
        {
            requestModel.result = 1;    // 胜利
        }
        else
        {
            requestModel.result = 2;    // 失败
            // Fighter HP is reported only on a loss. After a win, the stored HP is cleared
            // instead.
            sendCombatHPData(requestModel);
        }

        if (isWipeOut)
        {
            requestModel.type = 2;      // 扫荡
        }
        else
        {
            requestModel.type = 1;      // 挑战
        }

        // The result refers to the level in the last loaded arcade data.
        requestModel.templateidx = _ArcadeData.templateidx;

        NetMG.Ins.SendToMainSrv(Net.NetProtocol.CP_EXTRACT_PROGRD, requestModel);
    }

    // 重置英雄血量请求
    public void resetArcadeHPRequest()
    {
        EventMG.ProtocolEvent.AddFunc(Net.NetProtocol.CP_PROGRD_RESET_HERO, resetArcadeHPResponse);
        NetMG.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_PROGRD_RESET_HERO, null);
    }

    //重置英雄桩血量回复
    private void resetArcadeHPResponse(object _EventData)
    {
        EventMG.ProtocolEvent.DelFunc(Net.NetProtocol.CP_PROGRD_RESET_HERO, resetArcadeHPResponse);

        ushort errorCode = (ushort)EventData.First(_EventData);

        if (errorCode == 0)
        {
            // After clearing, getRealTimeHp falls back to role data for own heroes and returns -1
            // for enemies. Listeners are then told to refresh.
            clearArcadeHPData(); ;
            Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Role_Out_Fight_Refresh);
        }
    }

    // 请求竞技场一键扫荡战果
    public void RequestArcadeOneKeyMopup()
    {
        EventMG.ProtocolEvent.AddFunc(Net.NetProtocol.CP_PROGRD_MOPUP, OnGetArcadeOneKeyMopupResult);
        NetMG.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_PROGRD_MOPUP, null);
    }

    // 请求竞技场阵型
    public void RequestArcadeTeam()
    {
        GetTeam_Request team_Request = new GetTeam_Request();
        // Asks for the arcade team of the player's own id.
        team_Request.uid = Singleton<DataCenter>.Ins.m_PlayerData.PlayerId;
        team_Request.type = Cmd.TeamType.TeamType_ARCADE;
        NetMG.Ins.SendToMainSrv(Net.NetProtocol.CP_GET_TEAM, team_Request);
    }

    private void OnGetArcadeData(object _EventData)
    {
        EventMG.ProtocolEvent.DelFunc(Net.NetProtocol.CP_LOAD_PROGRD, OnGetArcadeData);

        ushort errorCode = (ushort)EventData.First(_EventData);

        if (errorCode != 0)
        {
            DebugEx.Error("On request arcade data server return error: " + errorCode);
            return;
        }

        byte[] Data = (byte[])EventData.Second(_EventData);
        if (Data == null)
        {
            DebugEx.Error("On request arcade data server return null");
            return;
        }

        _ArcadeData = SerializerFunc.Deserialize<Cmd.ProGrd_Response>(Data);

        // Mirrors the arcade score into the player's data.
        Singleton<DataCenter>.Ins.m_PlayerData.OwnArcadePoint = _ArcadeData.score;

		// Achievements are reloaded from the server after every arcade data load through this
		// path.
		Singleton<GlobalMG>.Ins.m_AchievementController.LoadAllAchievementFromSrv();
    }

    private void OnGetArcadeDataAndShowPanel(object _EventData)
    {
        EventMG.ProtocolEvent.DelFunc(Net.NetProtocol.CP_LOAD_PROGRD, OnGetArcadeDataAndShowPanel);

        ushort errorCode = (ushort)EventData.First(_EventData);

        if (errorCode != 0)
        {
            DebugEx.Error("On request arcade data server return error: " + errorCode);
            return;
        }

        byte[] Data = (byte[])EventData.Second(_EventData);
        if (Data == null)
        {
            DebugEx.Error("On request arcade data server return null");
            return;
        }

        _ArcadeData = SerializerFunc.Deserialize<Cmd.ProGrd_Response>(Data);
        // Replaces stored hero HP with the states from this reply before the rank is requested.
        saveArcadeHPData(_ArcadeData);
        Singleton<DataCenter>.Ins.m_PlayerData.OwnArcadePoint = _ArcadeData.score;

        // The panel refresh waits for the rank as well: the self-rank reply is what refreshes the
        // panel.
        RequestArcadeSelfRank();
    }

    private void OnArcadeReset(object _EventData)
    {
        EventMG.ProtocolEvent.DelFunc(Net.NetProtocol.CP_RESET_PROGRD, OnArcadeReset);
        EventMG.ProtocolEvent.DelFunc(Net.NetProtocol.CP_BUY_RESET, OnArcadeReset);
        ushort errorCode = (ushort)EventData.First(_EventData);

        if (errorCode != 0)
        {
            DebugEx.Error("On request arcade data server return error: " + errorCode);
            return;
        }

        byte[] Data = (byte[])EventData.Second(_EventData);
        if (Data == null)
        {
            DebugEx.Error("On request arcade data server return null");
            return;
        }

        _ArcadeData = SerializerFunc.Deserialize<Cmd.ProGrd_Response>(Data);

        // Refreshes the arcade panel only if it is open, found by its clone name.
        GameObject _arcadePanelObj = GameObject.Find("ArcadePanel(Clone)");
        if (_arcadePanelObj != null)
        {
            _arcadePanelObj.GetComponent<ArcadePanelScript>().RefreshUI();
        }

        // Only a bought reset broadcasts a token change, as a negative amount equal to the
        // configured cost.
        if (_IsBuyReset)
        {
            int needGold = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("DungeonResetGold").Value;      // 购买重置消耗
            Singleton<NotificationMG>.Ins.Broadcast<int>(AllEvent.Player_Token_Change, -needGold);
        }
    }

    private void OnGetArcadeSelfRank(object _EventData)
    {
        EventMG.ProtocolEvent.DelFunc(Net.NetProtocol.CP_SELFRANK_PROGRD, OnGetArcadeSelfRank);

        ushort errorCode = (ushort)EventData.First(_EventData);

        if (errorCode != 0)
        {
            DebugEx.Error("On request arcade data server return error: " + errorCode);
            return;
        }

        byte[] Data = (byte[])EventData.Second(_EventData);
        if (Data == null)
        {
            DebugEx.Error("On request arcade data server return null");
            return;
        }

        RankingData rankingData = SerializerFunc.Deserialize<Cmd.RankingData>(Data);
        if (rankingData == null)
        {
            _CurrentRank = 0;           // 为0则显示排名20+
        }
        else
        {
            _CurrentRank = rankingData.ranking;
        }

        GameObject _arcadePanelObj = GameObject.Find("ArcadePanel(Clone)");
        if (_arcadePanelObj != null)
        {
            _arcadePanelObj.GetComponent<ArcadePanelScript>().RefreshUI();
        }
        else
        {
            // With no panel open, listeners are told to show the arcade entrance instead.
            Singleton<NotificationMG>.Ins.Broadcast(AllEvent.ArcadePanel_Display_Entrance);
        }
    }

    private void OnGetArcadeRankData(object _EventData)
    {
        EventMG.ProtocolEvent.DelFunc(Net.NetProtocol.CP_RANKING_PROGRD, OnGetArcadeRankData);

        ushort errorCode = (ushort)EventData.First(_EventData);

        if (errorCode != 0)
        {
            DebugEx.Info("On request arcade data server return error: " + errorCode);
            return; 
        }

        byte[] Data = (byte[])EventData.Second(_EventData);
        if (Data == null)
        {
            DebugEx.Info("On request arcade data server return null");
            // A null payload shows a popup alert, while an error code only logs.
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData(210100121));
            return;
        }
  
        _RankingList = SerializerFunc.Deserialize<Cmd.RankingList>(Data);

        // The rank panel reads _RankingList once it opens.
        UiFactory.Ins.ShowModalUI(UiPrefabName.ArcadeRankPanel, false);
    }

    // 进入竞技场回复
    private void OnGetArcadeEnterResponse(object _EventData)
    {
        EventMG.ProtocolEvent.DelFunc(Net.NetProtocol.CP_ENTER_PROGRD, OnGetArcadeEnterResponse);

        ushort errorCode = (ushort)EventData.First(_EventData);

        if (errorCode != 0)
        {
            DebugEx.Error("On  arcade enter server return error: " + errorCode);
            // The callback gets false on an error code and true otherwise. With no callback set,
            // the reply only removes the handler.
            if (_ArcadeEnterDelegate != null)
            {
                _ArcadeEnterDelegate(false);
            }
            return;
        }

        if (_ArcadeEnterDelegate != null)
        {
            _ArcadeEnterDelegate(true);
        }
    }

    private void OnGetArcadeResult(object _EventData)
    {
        EventMG.ProtocolEvent.DelFunc(Net.NetProtocol.CP_EXTRACT_PROGRD, OnGetArcadeResult);

        ushort errorCode = (ushort)EventData.First(_EventData);

        if (errorCode != 0)
        {
            DebugEx.Error("On request arcade result server return error: " + errorCode);
            return;
        }
        // A win reply carries reward items. A loss reply's payload is not read.
        if (_IsArcadeWin)
        {
            byte[] Data = (byte[])EventData.Second(_EventData);
            if (Data == null)
            {
                DebugEx.Error("On request arcade data server return null");
                return;
            }
            _ArcadeRewardItems = SerializerFunc.Deserialize<Cmd.ItemList_Response>(Data);

            // 装载奖励道具
            foreach (Cmd.ItemData_Response c in _ArcadeRewardItems.list)
            {
                // Each reward item is broadcast on its own so listeners can add it to the
                // inventory.
                Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Items_Load_One_With_Srv, c);
            }

            Singleton<DataCenter>.Ins.m_CombatData.m_Mode = LevelMode.Arcade;
            UiFactory.Ins.ShowModelessUI(UiPrefabName.ArcadeResultCalculatePanel);
            clearArcadeHPData();
        }
        else
        {
            // The loss path returns here, so the wipe-out reload below runs only after a win.
            UiFactory.Ins.ShowUI(UiPrefabName.LevelFailedPanel, false, true, new Vector3(0f, 0f, -2000f), UIEffectType.None, true);
            return;
        }

        if (_IsWipeOut)
        {
            // After a wipe-out win, arcade data is reloaded without opening the panel again.
            ShowArcadePanel(false);
        }
    }

    // 购买清除扫荡CD回复
    private void OnArcadeWipeOutCDReset(object _EventData)
    {
        EventMG.ProtocolEvent.DelFunc(Net.NetProtocol.CP_BUY_SWEEPRESET, OnArcadeWipeOutCDReset);

        ushort errorCode = (ushort)EventData.First(_EventData);

        if (errorCode != 0)
        {
            Debug.LogError("On request arcade reset wipe out return error: " + errorCode);
            return;
        }

        // Clears the sweep cooldown locally instead of reloading the arcade data, then broadcasts
        // the configured cost as a negative token change.
        _ArcadeData.sweeptime = 0;
        int needGold = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("SaoDangCleanGold").Value;      // 购买重置消耗
        Singleton<NotificationMG>.Ins.Broadcast<int>(AllEvent.Player_Token_Change, -needGold);
    }

    // 竞技场一键扫荡回复
    private void OnGetArcadeOneKeyMopupResult(object _EventData)
    {
        EventMG.ProtocolEvent.DelFunc(Net.NetProtocol.CP_PROGRD_MOPUP, OnGetArcadeOneKeyMopupResult);

        ushort errorCode = (ushort)EventData.First(_EventData);

        if (errorCode != 0)
        {
            DebugEx.Error("On request arcade result server return error: " + errorCode);
            return;
        }

        // 处理返回
            byte[] Data = (byte[])EventData.Second(_EventData);
            if (Data == null)
            {
                DebugEx.Error("On request arcade data server return null");
                return;
            }
            _ArcadeRewardItems = SerializerFunc.Deserialize<Cmd.ItemList_Response>(Data);

            // 装载奖励道具
            foreach (Cmd.ItemData_Response c in _ArcadeRewardItems.list)
            {
                Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Items_Load_One_With_Srv, c);
            }

            // The mop-up panel receives the rewards and displays them. Arcade data is then
            // reloaded without reopening the arcade panel.
            GameObject arcadeRewardPanelObj = UiFactory.Ins.ShowModelessUI(UiPrefabName.ArcadeMopupResultPanel);
            arcadeRewardPanelObj.GetComponent<ArcadeMopupRewardPanelLogic>().SetRewardItem(_ArcadeRewardItems);
            ShowArcadePanel(false);
    }

    //获取自己的真实HP
    public int getMyRealTimeHP(int HeroId)
    {
        int HP = 0;

        // Returns the stored HP when the id is present. Otherwise it reads entry 5 of the hero's
        // MAXHP attribute values from role data.
        foreach (HeroHpInfo heroHp in m_ArcadeData.myHeroData)
        {
            if (heroHp.heroId == HeroId)
            {
                return heroHp.heroHp;
            }
        }

        HP = Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[HeroId].m_AttributeDatas[(int)AttributeType.MAXHP]._PropertiesChangeByValue[5];

        return HP;
    }

    //获取敌人的真实HP
    private int getEnemyRealTimeHP(int HeroId)
    {
        foreach (HeroHpInfo heroHp in m_ArcadeData.enemyHeroData)
        {
            if (heroHp.heroId == HeroId)
            {
                return heroHp.heroHp;
            }
        }
        // -1 means no HP is stored for this enemy id.
        return -1;
    }

    //获取RealHp
    public int getRealTimeHp(int HeroId)
    {
        // Ids present in the player's role data count as own heroes, and every other id is looked
        // up as an enemy.
        if (Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas.ContainsKey(HeroId))
        {
            return getMyRealTimeHP(HeroId);
        }
        else
        {
            return getEnemyRealTimeHP(HeroId);
        }
    }

    // 保存英雄血量数据
    private void saveArcadeHPData(ProGrd_Response response)
    {
        // Clears first, so a hero missing from the new reply keeps no old HP.
        clearArcadeHPData();
        foreach (Cmd.HeroHPInfo hero in response.my_hero_state)
        {
            HeroHpInfo myHero = new HeroHpInfo();
            myHero.heroId = hero.hero_id;
            myHero.heroHp = hero.hero_hp;
            m_ArcadeData.myHeroData.Add(myHero);
        }

        foreach (Cmd.HeroHPInfo hero in response.enemy_hero_state)
        {
            HeroHpInfo enemyHero = new HeroHpInfo();
            enemyHero.heroId = hero.hero_id;
            enemyHero.heroHp = hero.hero_hp;
            m_ArcadeData.enemyHeroData.Add(enemyHero);
        }
    }

    // 清空英雄血量数据
    private void clearArcadeHPData()
    {
        m_ArcadeData.myHeroData.Clear();
        m_ArcadeData.enemyHeroData.Clear();
    }


    // 提交英雄血量数据
    private void sendCombatHPData(ProGrd_Request request)
    {
        //遍历战斗英雄，填充到競技场request的m_Arcade.my_hero 和m_Arcade.enemy_hero里
        foreach (KeyValuePair<int, ActorData> combatActor in Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas)
        {
            HeroHPInfo hero = new HeroHPInfo();
            hero.hero_id = combatActor.Value._OriginDatas._ConfigId;
            hero.hero_hp = combatActor.Value._HP;

            // Own heroes go to my_hero and monsters to enemy_hero. Actors that are neither are
            // left out.
            if (combatActor.Value._Mark.IsMajor())
            {
                request.my_hero.Add(hero);
            }
            else if (combatActor.Value._Mark.IsMonster())
            {
                request.enemy_hero.Add(hero);
            }
        }
    }
}
