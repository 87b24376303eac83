/*
 * Shows one hero as a portrait slot, with icon, name colour, level, stars, ticks and masks, and
 * moves that hero between the player's team (DataCenter.choosedRole) and the hire list on click.
 * Awake fixes the team mode `_type` from whichever mode flag is set at that moment, and that mode
 * later decides HP lookups, removal rules and the team type sent to the server. SetHeroItemData
 * fills the visuals and flags, and setQuality must run before it because it reads the stored
 * quality. OnClick routes to HeroOutFight or HeroBackToStorage. Both change the shared team list,
 * broadcast a refresh and send the first four team members to the main server.
 */
using log4net.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class HeroAvatarSlot : MonoBehaviour
{
    public UITexture Texture;
    public UITexture BgTexture;
    public UITexture TickTexture;
    public UISprite HeroQualitySprite;
    public UILabel HeroDegreeLabel;
    public UILabel HeroNameLabel;
    public List<Transform> m_goStarList;
    public Vector3 m_vecStarCenter;
    public float m_fStarInterval;
    public UITexture GrayTexture = null;
    public bool m_OutFight = false;
    /// <summary>
    /// Only SetHeroItemData sets this, and only when inHeroStorage is true; OnClick then refuses to
    /// send a dead storage hero into the team.
    /// </summary>
    public bool m_IsDead = false; //指明英雄是否在竞技场中死亡以及是否在兵团个人信息里中毒等
    public int heroId = 0;
    /// <summary>
    /// Together with m_OutFight, this decides in OnClick whether a click removes the hero from the
    /// team or adds it.
    /// </summary>
    public bool m_inHeroStorage = false;//指明该英雄是否在英雄仓库里以及是否在阵上

    private GameObject _hpProgressBar = null;
    private GameObject _deathMark = null;
    private int m_iQuality;// 品质id
    private Cmd.TeamType _type;	

    /// <summary>
    /// Last state given to setHeroState. OnClick reads it in the expedition mode to tell enemy
    /// slots from the player's own.
    /// </summary>
    private HeroState m_state = HeroState.My;


    #region EngineFunction
    /// <summary>
    /// Reads the mode flags before the child lookups. Both optional children start hidden, so a
    /// slot shows no HP or death marker until setHeroState or SetHeroItemData decides.
    /// </summary>
    void Awake()
    {
        setChoosedRoleData();
        UnityUtility.FindChildTraversing(this.transform, "Progress Bar", ref _hpProgressBar);
        UnityUtility.FindChildTraversing(this.transform, "DeathMark", ref _deathMark);
        if (_hpProgressBar != null)
        {
            _hpProgressBar.SetActive(false);
        }
        if (_deathMark != null)
        {            
            _deathMark.GetComponentInChildren<UILabel>().text = Localization.instance.Get("yuanzheng_005");
            _deathMark.SetActive(false);
        }
    }
    void OnDestroy()
    {
    }
    #endregion

    #region PublicFunction

    /// <summary>
    /// Sets the hero data.
    /// </summary>
    /// <param name="data">(武将的静态部分/英雄模板)Data.</param>
    /// <param name="inHeroStorage">是否显示在英雄仓库中.</param>
    /// <param name="outFight">是否出战.</param>
    /// <param name="isEnemy">是否为敌人.</param>
    public void SetHeroItemData(ShopHeroData data, bool inHeroStorage, bool outFight, bool isDeath = false, bool isEnemy = false)
    {
        if (null == data)
        {
            return;
        }
        // Clears any dead mask left from an earlier hero before the new data is applied, since the
        // same slot can be refilled.
        addDeadMask(false);
        heroId = data.heroShopConfig.ActorHeroID;
        m_inHeroStorage = inHeroStorage;
        // 图标
        string strModelID = string.Format("{0:D2}", 1);//目前toppic图标的绑定图标名字只有1
        ActorCommonConfig actorCommonConfig = ConfigMG.Ins.m_ActorCommonTable.GetConfigByKey(data.heroShopConfig.ActorHeroID);
        TexTexture IconTexture = TextureAtlasMG.Ins.getTextureByName(actorCommonConfig.ImageIcon + strModelID, actorCommonConfig.ImageAtlas);
        if (IconTexture != null)
        {
            IconTexture.setUITexture(Texture);
            // Scales from the current scale, not a fixed one. A second call on the same slot takes
            // 1.0 to 0.7 and then to 0.49.
            Vector3 txScale = Texture.transform.localScale;
            Texture.transform.localScale = new Vector3(txScale.x * 0.7f, txScale.y * 0.7f, 1);
        }
        //背景
        TexTexture bgTexture = TextureAtlasMG.Ins.getTextureByName("button_7", "IconAtlas");
        if (bgTexture != null)
        {
            bgTexture.setUITexture(BgTexture);
            BgTexture.transform.localScale = new Vector3(29f, 29f, 1);
        }
        //名字
        if (null != HeroNameLabel)
        {
            // A quality with no config entry logs an error and returns here. Quality, tick, level,
            // stars and HP state then stay as they were.
            AdvancedNewConfig data1 = ConfigMG.Ins.m_AdvancedNewTable.GetConfigByKey(m_iQuality);
            if (null == data1)
            {
                DebugEx.Error("Can't find AdvancedNewConfig heroId = " + heroId);
                return;
            }
            HeroNameLabel.text = UnityUtility.GetColourStringByQuality(Localization.instance.Get(actorCommonConfig.Name), (int)data1.ID);
        }
        //品质
        if (null != HeroQualitySprite)
        {
            UnityUtility.SetHeroColourByEvolveStar(HeroQualitySprite, m_iQuality);
        }
        //是否出征或者在阵显示
        if (inHeroStorage)
        {
            SetTick();
            setMask();
            ShowTick(outFight);
            ShowMask(outFight);
            m_OutFight = outFight;
            m_IsDead = isDeath;
        }
        if (!isEnemy) // 非敌人
        {
            // A hero the player does not own gets level "0" and no stars.
            if (Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas.ContainsKey(data.heroShopConfig.ActorHeroID))
            {
                HeroDegreeLabel.text = Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[data.heroShopConfig.ActorHeroID]._Level.ToString();
                setStars(Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[data.heroShopConfig.ActorHeroID].GetEvoloveStar());
            }
            else
            {
                HeroDegreeLabel.text = "0";
                setStars(0);
            }
        }
        else // 是敌人
        {
            // For an enemy, the level and stars come from the first matching entry in the enemy's
            // team. With no match, the label and stars keep their old values.
            foreach (RoleData roleData in Singleton<DataCenter>.Ins.enemyPlayer.choosedRole)
            {
                if (data.heroShopConfig.ActorHeroID == roleData._ConfigId)
                {
                    HeroDegreeLabel.text = roleData._Level.ToString();
                    setStars(roleData.GetEvoloveStar());
                    break;
                }
            }
        }

        // Dead heroes that are not in the team show the dead mask and an HP or death display, and
        // their tick is hidden. Every other case hides both the HP bar and the death marker.
        if (!outFight && isDeath)
        {
            addDeadMask(true);
            setHeroState(isEnemy ? HeroState.Enemy : HeroState.My);
            ShowTick(false);
        }
        else
        {
            setHeroStateFalse();
        }
    }
    /// <summary>
    /// Stores the quality even when it is below 1, for SetHeroItemData to read later, but recolours
    /// the sprite only for 1 and up.
    /// </summary>
    public void setQuality(int quality)
    {
        m_iQuality = quality;
        if (1 > quality)
        {
            return;
        }
        UnityUtility.SetHeroColourByEvolveStar(HeroQualitySprite, quality);
    }
    /// <summary>
    /// Finds this hero in the hire list, checks team capacity and duplicates, then appends it to
    /// the team. The hero also stays in the hire list.
    /// </summary>
    public void HeroOutFight()   //此英雄卡牌出战
    {
        int storageIndx = getTypeGear(true);

        int openOutFightGridNum = SystemMG.Ins.GetOpenedOutFightGridNum();

        // Capacity is checked before the index. A full team raises the alert even if this hero is
        // not in the hire list.
        if (Singleton<DataCenter>.Ins.choosedRole.Count >= openOutFightGridNum)
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert,
                GameAlertType.kPopNormal,
                MsgAlertType.kNone,
                new CombatEventData((int)Cmd.SystemMessageId.BATTLE_TEAM_NUM_FULL),
               null, null);
            return;
        }
        if (storageIndx >= 0 && storageIndx < Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mHireHeroList.Count)
        {
            RoleData heroAvatarSlotData = null;
            heroAvatarSlotData = Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mHireHeroList[storageIndx];
            // Compares by config id, so a second copy of the same hero cannot join the team.
            if (Singleton<DataCenter>.Ins.choosedRole.FindIndex(roleData => roleData._ConfigId == heroAvatarSlotData._ConfigId) != -1)
            {
                BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert,
                    GameAlertType.kPopNormal,
                    MsgAlertType.kNone,
                    new CombatEventData((int)Cmd.SystemMessageId.BATTLE_TEAM_SAME_HERO_IN_TEAM),
                    null, null);
                return;
            }
            Singleton<DataCenter>.Ins.choosedRole.Add(heroAvatarSlotData);
            // Builds combat data from the player's own role entry keyed by heroId, replacing any
            // earlier entry for that hero.
            ActorData tempActorData = new ActorData(Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[heroId]);
            Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[heroId] = tempActorData;

            Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Role_Out_Fight_Refresh);
            EventMG.GameEvent.PostEvent(GameEventType.OutToFightHero, null);
            sendHeroQueueToSrv();
        }
    }
    /// <summary>
    /// Clamps starNum to the global maximum. It fills and shows the first starNum star objects and
    /// hides the rest. Example: with five star objects and starNum 3, stars 0 to 2 are shown and
    /// stars 3 and 4 are hidden. If the star texture is missing, the visibility is not changed, but
    /// the centring below still runs.
    /// </summary>
    public void setStars(int starNum)
    {
        if (starNum > UIGlobalData.ms_iHeroStarMaxNum) starNum = UIGlobalData.ms_iHeroStarMaxNum;

        TexTexture IconTexture = TextureAtlasMG.Ins.getTextureByName("star_55", "IconAtlas");
        if (IconTexture != null)
        {
            for (int i = 0; i < m_goStarList.Count; ++i)
            {
                if (i < starNum)
                {
                    UITexture tex = m_goStarList[i].GetComponent<UITexture>();
                    IconTexture.setUITexture(tex);
                    tex.transform.localScale = new Vector3(UIGlobalData.ms_fHeroPanelIconStarSize, UIGlobalData.ms_fHeroPanelIconStarSize, 1);
                    m_goStarList[i].gameObject.SetActive(true);
                }
                else
                {
                    m_goStarList[i].gameObject.SetActive(false);
                }
            }
        }
        // Only z is forced to -6; x and y keep their inspector values. Then starNum stars are laid
        // out around that centre at m_fStarInterval spacing.
        m_vecStarCenter = new Vector3(m_vecStarCenter.x, m_vecStarCenter.y, -6f);
        UnityUtility.SetUIGameObjectPosCenter(true, m_vecStarCenter, m_fStarInterval, m_goStarList, 0, starNum);
    }
    /// <summary>
    /// A slot with heroId 0 keeps its previous state. Otherwise the state is stored even when the
    /// slot has neither an HP bar nor a death marker.
    /// </summary>
    public void setHeroState(HeroState _state)
    {
        if (heroId == 0)
        {
            return;
        }
        m_state = _state;
        if (_hpProgressBar == null && _deathMark == null)
        {
            return;
        }
        int currentHp = 0;
        int maxHp = 0;
        if (_state == HeroState.My)
        {
            // Own HP exists only in the expedition and pet arena modes. In other modes currentHp
            // stays 0, so the death marker is shown.
            switch (_type)
            {
                case Cmd.TeamType.CT_YUANZHENG:
                    currentHp = Singleton<YuanzhengMG>.Ins.getHeroHpById(heroId);
                    break;
                case Cmd.TeamType.CT_PETARENA:
                    currentHp = Singleton<ArcadeMG>.Ins.getMyRealTimeHP(heroId);
                    break;
                default:
                    break;
            }
            maxHp = Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[heroId].m_AttributeDatas[8]._PropertiesChangeByValue[(int)AttributeChangeType.ADD_PROPERTIES];
        }
        else if (_state == HeroState.Enemy)
        {
            currentHp = Singleton<YuanzhengMG>.Ins.getEnemyHeroHpById(heroId);
            // Max HP comes from the last matching hero in the challenged player's team. Current HP
            // always comes from the expedition manager, whatever the mode.
            foreach (RoleData roleData in Singleton<DataCenter>.Ins.m_YuanzhengData.m_ChallengePlayer.choosedRole)
            {
                if (roleData._ConfigId == heroId)
                {
                    maxHp = roleData.m_AttributeDatas[8]._PropertiesChangeByValue[(int)AttributeChangeType.ADD_PROPERTIES];
                }
            }
        }
        // Any positive HP shows the bar with the fraction current/max. For example, 30 of 120
        // gives 0.25. Zero or less swaps the bar for the death marker.
        if (currentHp > 0)
        {
            if (_hpProgressBar != null)
            {
                _hpProgressBar.SetActive(true);
                _hpProgressBar.GetComponent<UISlider>().sliderValue = (float)currentHp / maxHp;
            }
            if (_deathMark != null)
            {
                _deathMark.SetActive(false);
            }
        }
        else
        {
            if (_hpProgressBar != null)
            {
                _hpProgressBar.SetActive(false);
            }
            if (_deathMark != null)
            {
                _deathMark.SetActive(true);
            }
        }
    }
    #endregion

    #region PrivateFunction
    /// <summary>
    /// The dead mask is an optional child. Hiding it needs no texture; showing it also assigns the
    /// "black" texture each time.
    /// </summary>
    private void addDeadMask(bool isShow = false)
    {
        GameObject deadMaskBg = null;
        UnityUtility.FindChildTraversing(transform, "deadMaskBg", ref deadMaskBg);

        if (null == deadMaskBg)
        {
            return;
        }
        if(!isShow)
        {
            deadMaskBg.SetActive(false);
            return;
        }
        else
        {
            deadMaskBg.SetActive(true);
        }
        UITexture txtr = deadMaskBg.GetComponent<UITexture>();
        TexTexture iconTexture2 = TextureAtlasMG.Ins.getTextureByName("black", "IconAtlas");
        iconTexture2.setUITexture(txtr);
    }
    private void setHeroStateFalse()
    {
        if (_deathMark != null)
        {
            _deathMark.SetActive(false);
        }
        if (_hpProgressBar != null)
        {
            _hpProgressBar.SetActive(false);
        }
    }
    /// <summary>
    /// Checks the modes in fixed order: expedition, tower PvP, pet arena, then main. The first flag
    /// that is set wins, and the value stays fixed for the slot's lifetime.
    /// </summary>
    private void setChoosedRoleData()
    {
        if (Singleton<DataCenter>.Ins.m_YuanzhengData.isInYuanzheng)
        {
            _type = Cmd.TeamType.CT_YUANZHENG;
        }
        else if (Singleton<DataCenter>.Ins.m_ChallengeData.isInChallenge)
        {
            _type = Cmd.TeamType.CT_TOWERPVP;
        }
        else if (Singleton<ArcadeMG>.Ins.m_ArcadeData.isInArcade)
        {
            _type = Cmd.TeamType.CT_PETARENA;
        }
        else
        {
            _type = Cmd.TeamType.CT_MAIN;
        }
    }
    /// <summary>
    /// Sends exactly four seats, taken from the team's first four entries, with 0 for an empty
    /// seat. For example, a team of two sends its two heroIDs and then 0, 0. The mode chosen in
    /// Awake goes with them as the team type.
    /// </summary>
    private void sendHeroQueueToSrv()
    {
        Cmd.Team_Response _team_response = new Cmd.Team_Response();
        _team_response.sit_1 = Singleton<DataCenter>.Ins.choosedRole.Count > 0 ? Singleton<DataCenter>.Ins.choosedRole[0].heroID : 0;
        _team_response.sit_2 = Singleton<DataCenter>.Ins.choosedRole.Count > 1 ? Singleton<DataCenter>.Ins.choosedRole[1].heroID : 0;
        _team_response.sit_3 = Singleton<DataCenter>.Ins.choosedRole.Count > 2 ? Singleton<DataCenter>.Ins.choosedRole[2].heroID : 0;
        _team_response.sit_4 = Singleton<DataCenter>.Ins.choosedRole.Count > 3 ? Singleton<DataCenter>.Ins.choosedRole[3].heroID : 0;
        _team_response.type = _type;
        if (BaseMonoMG<NetMG>.Ins != null)
        {
            BaseMonoMG<NetMG>.Ins.SendToMainSrv<Cmd.Team_Response>(Net.NetProtocol.CP_SET_TEAM, _team_response);
        }
    }
    /// <summary>
    /// Returns this hero's index by heroID in the hire list when true, or in the team when false,
    /// or -1 if it is not there.
    /// </summary>
    private int getTypeGear(bool isGoingToFight)//isGoingToFight 是不是上阵
    {
        List<RoleData> arr = new List<RoleData>();
        if (!isGoingToFight)
        {
            arr = Singleton<DataCenter>.Ins.choosedRole;
        }
        else
        {
            arr = Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mHireHeroList;
        }

        int m_storageIndex = -1;
        for (int i = 0; i < arr.Count; i++)
        {
            if (arr[i].heroID == heroId)
            {
                m_storageIndex = i;
                break;
            }
        }
        return m_storageIndex;
    }

    protected void SetTick()
    {
        TexTexture onBG = TextureAtlasMG.Ins.getTextureByName("shade_16", "IconAtlas");
        if (onBG != null)
        {
            onBG.setUITexture(TickTexture);
			// Depth 8 puts the tick above the gray mask at depth 7 that setMask gives.
			TickTexture.depth = 8;
        }
    }

    protected void ShowTick(bool showOrNot)
    {
        TickTexture.gameObject.SetActive(showOrNot);
    }

    protected void setMask()
    {
        TexTexture grayBGTT = TextureAtlasMG.Ins.getTextureByName("shade", "IconAtlas");
        if (grayBGTT != null)
        {
            grayBGTT.setUITexture(GrayTexture);
        }
		// Set even when the "shade" texture is missing, so the mask's draw order stays below the
		// tick.
		GrayTexture.depth = 7;
    }

    protected void ShowMask(bool showOrNot)
    {
         GrayTexture.gameObject.SetActive(showOrNot);
    }

    /// <summary>
    /// Moves the hero from the team back to the hire list and then resyncs the server.
    /// </summary>
    private void HeroBackToStorage()  //英雄卡牌下阵
    {
        int storageIndx = getTypeGear(false);

        if (storageIndx < 0 || storageIndx >= Singleton<DataCenter>.Ins.choosedRole.Count)
        {
            return;
        }

        // Outside the expedition and pet arena modes, at least one hero must stay. For example, a
        // team of one in the main mode gets the alert and is left unchanged.
        if (Singleton<DataCenter>.Ins.choosedRole.Count < 2
            && _type != Cmd.TeamType.CT_YUANZHENG
			&& _type != Cmd.TeamType.CT_PETARENA)
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert,
                        GameAlertType.kPopNormal,
                        MsgAlertType.kNone,
                        new CombatEventData((int)Cmd.SystemMessageId.BATTLE_SELECT_HERO_ATLEAST),
                       null, null);
            return;
        }
        RoleData heroAvatarSlotData = null;
        heroAvatarSlotData = Singleton<DataCenter>.Ins.choosedRole[storageIndx];
        Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mHireHeroList.Add(heroAvatarSlotData);
        Singleton<DataCenter>.Ins.choosedRole.RemoveAt(storageIndx);
        // Keeps the main-mode selection index inside the smaller team. With three heroes and index
        // 2 selected, removing one leaves a count of 2, and because 2 ≥ 2 the index is reset to 0.
        if (_type == Cmd.TeamType.CT_MAIN && Singleton<DataCenter>.Ins.mGameRoleSystemUiData.CurrentSelectHero >= Singleton<DataCenter>.Ins.choosedRole.Count)
        {
            Singleton<DataCenter>.Ins.mGameRoleSystemUiData.CurrentSelectHero = 0;
        }
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Role_Out_Fight_Refresh);
        sendHeroQueueToSrv();
    }
    #endregion

    #region EventResponse

    public virtual void OnClick()
    {
        switch(_type)
        {
            case Cmd.TeamType.CT_YUANZHENG:
                if (m_state == HeroState.Enemy)
                {
                    // The tower index minus the fixed offset, halved with integer division, picks
                    // the entry in enemyPlayList. An index of 0 or below uses entry 0.
                    int refreshTime = Singleton<DataCenter>.Ins.m_YuanzhengData.currentTowerIdx > 0 ? Singleton<DataCenter>.Ins.m_YuanzhengData.currentTowerIdx - 130019000 : 0;
                    int enemyPlayIdx = refreshTime / 2;
                    int enemyId = Singleton<DataCenter>.Ins.m_YuanzhengData.enemyPlayList[enemyPlayIdx];

                    GameObject teamInfoPanel = UiFactory.Ins.ShowModalUI(UiPrefabName.TeamInforPanel,false,UIEffectType.PopOut);
                    teamInfoPanel.GetComponent<TeamInforPanelLogic>().SetFriendUID(enemyId, 0, Cmd.TeamType.CT_TOWERPVP);
                    return;
                }
                break;
        }

        // A slot outside the storage view, or a hero already in the team, is removed from the
        // team. A storage hero not yet in the team is added unless it is marked dead.
        if (!m_inHeroStorage || m_OutFight)
        {
            HeroBackToStorage();
        }
        else
        {
            if (!m_IsDead)//如果不是死亡英雄，切换出征英雄卡牌队列
            {
                HeroOutFight();
            }
        }
    }
    #endregion


}
