/*
 * Turns combat events into HUD and panel changes for a battle scene. Awake loads the role
 * controller and level info panel under uiroot and registers the panel in the UI factory cache,
 * which OnDestroy undoes. OnRecvEvent dispatches each CombatEvent to helpers that create per-actor
 * HUDs on demand, keep them in _actorHuds keyed by uid, and hang combat text, skill labels and
 * talk bubbles off them. Win and fail screens appear one second after a post-effect broadcast,
 * through Invoke by method name.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class CombatUICreator : iCombatMG
{
	/// <summary>
	/// Drag-hint state: the hint object is removed when a chase or attack-target event names the
	/// same target id.
	/// </summary>
	private bool _isShowDrag = false;
	private GameObject _dragGo;
	private int _targetid;
    private List<GameObject> _textPool = new List<GameObject>();

    public GameObject ActorUIRoot;

	public GameObject prefabDragAnim;
	
    public GameObject uiroot;

    public CombatRoleControllerUILogic combatRoleControllerUILogic;
    public LevelInfoPanelScript LevelInfoPanel;
	
	public BossBloodBarLogic BossBloodBar;

    /// <summary>
    /// Live HUD per actor uid; an entry is added when a HUD is first created and removed as soon as
    /// the actor dies, so a later refresh builds a new HUD.
    /// </summary>
    private Dictionary<int, HudData> _actorHuds = new Dictionary<int, HudData>();

    /// <summary>
    /// Text colours for Attack combat text, indexed by the integer value of
    /// EHeroAttackCombatTextType, so that value must be 0, 1 or 2.
    /// </summary>
    private Color[] m_arrayHeroAttackCombatTextColorTable = 
    {
        new Color(1.0f, 0.0f, 0.0f), 
        new Color(1.0f, 0.0f, 243.0f/255.0f),
        new Color(1.0f, 248.0f/255.0f ,0.0f)
    };

    public void Awake()
    {

        InitPrefabs();
    }

    public void OnDestroy()
    {
        // Undoes the cache registration made in InitPrefabs.
        UiFactory.Ins.cachePrefab.Remove(UiPrefabName.LevelInfo);
    }
	
    void InitPrefabs()
    {
        {
            GameObject obj = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Prefab/UI/Combat/RoleControllerUIRoot", typeof(GameObject)) as GameObject;
            combatRoleControllerUILogic = NGUITools.AddChild(this.uiroot, obj).GetComponent<CombatRoleControllerUILogic>();
            obj = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Prefab/UI/LevelUIs/LevelInfo/LevelInfoPanel", typeof(GameObject)) as GameObject;
            LevelInfoPanel = NGUITools.AddChild(this.uiroot, obj).GetComponent<LevelInfoPanelScript>();
            // Registers the live panel so other UI can look it up under UiPrefabName.LevelInfo;
            // OnDestroy removes the same key.
            UiFactory.Ins.cachePrefab.Add(UiPrefabName.LevelInfo, LevelInfoPanel.gameObject);
            
            // Found by child name under the panel, so renaming that child in the prefab breaks
            // this lookup.
            BossBloodBar = LevelInfoPanel.transform.FindChild("BossBloodProgressBar").GetComponent<BossBloodBarLogic>();
        }
    }

    public override void OnRecvEvent(CombatEvent _Event, iCombatInstance _Object, object _FirstArgs)
    {
        switch (_Event)
        {
			case CombatEvent.UI_Show_Title:
                // Each mode selects a panel layout; Arcade, GoblinChallenge, GuildNormal,
                // GiantChallenge and the default also show the title passed as a string in
                // _FirstArgs, while the other listed modes ignore it.
                switch (Singleton<DataCenter>.Ins.m_CombatData.m_Mode)
                {
                    
                    case LevelMode.Arcade:
						LevelInfoPanel.setArcadeMode();
                        LevelInfoPanel.showLevelTitle((string)_FirstArgs);
                        break;
                    case LevelMode.GoblinChallenge:
						LevelInfoPanel.setGobinChallenge();
                        LevelInfoPanel.showLevelTitle((string)_FirstArgs);
                        break;
                    // GuildNormal reuses the goblin challenge layout.
                    case LevelMode.GuildNormal:
                        LevelInfoPanel.setGobinChallenge();
                        LevelInfoPanel.showLevelTitle((string)_FirstArgs);
                        break;
                    case LevelMode.GiantChallenge:
						LevelInfoPanel.setBossChallenge();
                        LevelInfoPanel.showLevelTitle((string)_FirstArgs);
                        break;
                    case LevelMode.Challenge:
                        LevelInfoPanel.setChallengeLevel();
                        break;
                    case LevelMode.Arena:
                        LevelInfoPanel.setArenaChallenge();
                        break;
					case LevelMode.Yuanzheng:
						LevelInfoPanel.setYuanzhengChallenge();
                        break;
                    case LevelMode.FriendChallange:
                        LevelInfoPanel.setFriendChallenge();
                        break;
                    default:
                        string str = (string)_FirstArgs;
                        LevelInfoPanel.showLevelTitle(str);
                        break;
                }
				break;
            case CombatEvent.UI_Show_Hud:
                {
                    int uid = _Object.uid;
                    // The HUD is refreshed, or created on first use, for the instance looked up by
                    // uid.
                    iCombatInstance actorIns = CombatSystem.Ins.getInstanceFromUid(uid);
                    refreshHudForActor(uid, actorIns);
                }
                break;
            case CombatEvent.UI_Show_Combat_Text:
                {   
                    // The payload order is type, text, attack subtype, as packed by
                    // CombatUILogic.showCombatText.
                    CombatEventData CBData = _FirstArgs as CombatEventData;
                    int uid = _Object.uid;

                    CombatTextType type = (CombatTextType)CBData.m_FirstObject;
                    string text = (String)CBData.m_SecondObject;
                    EHeroAttackCombatTextType eHeroAttackCombatTextType = (EHeroAttackCombatTextType)CBData.m_ThirdObject;

                    showCombatText(uid, text, type, eHeroAttackCombatTextType);
                }
                break;
            case CombatEvent.UI_Role_Skill_Ready:
                {
                    CombatEventData CBData = _FirstArgs as CombatEventData;
                    combatRoleControllerUILogic.OnRoleSkillReady((int)CBData.m_FirstObject, (int)CBData.m_SecondObject);
                }
                break;

            case CombatEvent.UI_Role_Selected:

                combatRoleControllerUILogic.SetRoleBtnSelected(_Object.uid);
                OnSelectActorHudEffect(_Object.uid);

                break;

            case CombatEvent.Skill_Cast_Skill:
                {
                    CombatEventData CBData = _FirstArgs as CombatEventData;
                    // The payload holds the caster uid and skill id; the button state is updated
                    // first, then a skill label is shown over the caster's HUD if the skill is
                    // active.
                    combatRoleControllerUILogic.OnSkillCastSuccess((int)CBData.m_FirstObject, (int)CBData.m_SecondObject);
                
                    ShowSkillLabel((int)CBData.m_FirstObject, (int)CBData.m_SecondObject);
                }
                break;

            case CombatEvent.UI_Hide_Hud:
                {
                    hideActorHud(_Object);
                }
                break;
            case CombatEvent.UI_Hide_Hud_By_Death:
                // Death removes the HUD entry and schedules its hide before the controller and
                // info panel are told about the uid.
                killedOneActor(_Object);
                combatRoleControllerUILogic.OnRoleDead(_Object.uid);
                LevelInfoPanel.OnActorDie(_Object.uid);
                break;

            case CombatEvent.UI_Show_Hud_By_Revive:
                {
                    combatRoleControllerUILogic.OnRoleRevive(_Object.uid);
                }
                break;

            case CombatEvent.UI_Hide_Combat_Text:
                hideCombatText(_Object);
            
                break;
            case CombatEvent.Level_Failed:
                {
                    showFailedPanel();
                }
                break;
            case CombatEvent.UI_Show_Arrow:
                {
                    LevelInfoPanel.showArrow();
                }
                break;
            case CombatEvent.UI_Hide_INFO:
                {
                    LevelInfoPanel.gameObject.SetActive(false);
                }
                break;
            case CombatEvent.UI_Show_SpeedUp_Btn:
                {
                    LevelInfoPanel.ShowSpeedupBtn(true);
                }
                break;
            case CombatEvent.UI_Hide_SpeedUp_Btn:
                {
                    LevelInfoPanel.ShowSpeedupBtn(false);
                }
                break;
            case CombatEvent.UI_Show_Win_Panel:
                {
                    showWinPanel();
                }
                break;
            case CombatEvent.UI_Hide_AllUI:
                {
                    hideAllUI();
                }
                break;
            case CombatEvent.UI_Show_AllUI:
                {
                    showAllUI();
                }
                break;
            case CombatEvent.UI_Show_Room_Info:
                {
                    int[] rooms = _FirstArgs as int[];
                    // Expects at least two ints, passed to the panel in order.
                    LevelInfoPanel.setRoomInfoLabel(rooms[0], rooms[1]);
                }
                break;
            case CombatEvent.UI_Show_Dialog:
                {
                    // The role controller is hidden even when the payload is null and no dialog is
                    // shown.
                    hideAllUI();
                    if (_FirstArgs != null)
                    {
                        showDialog(_FirstArgs as CombatEventData);
                    }
                }
                break;
            case CombatEvent.UI_Show_Dialog_Str:
                {
                    hideAllUI();
                    string str = Convert.ToString(_FirstArgs);
                    showDialog(str); 
                }
                break;
            case CombatEvent.UI_Show_Exp_Bar:
                {
                    showExpBarOnObject(_Object);
                }
                break;
            case CombatEvent.UI_Enable_Hero_Btn:
                {
                    combatRoleControllerUILogic.SetRoleBtnEnable((bool)_FirstArgs);
                }
                break;
            case CombatEvent.UI_Set_Skill_Btn_Active:
                {
                    combatRoleControllerUILogic.SetSkillBtnActive((bool)_FirstArgs);
                }
                break;
            case CombatEvent.Player_Enter_Room:
                {
                    combatRoleControllerUILogic.OnLevelEnter();
                    LevelInfoPanel.ShowStarProgressBar();
                    ShowPlayerBloodBar();
                }
                break;
            case CombatEvent.UI_Refresh_Role_Controller:
                combatRoleControllerUILogic.RefreshRoleControllerUI();
                break;
            case CombatEvent.UI_Show_Text:
                DebugEx.Warn("Deprecated level norm");
                break;
            case CombatEvent.Level_Set_Arcade_Mode:
                LevelInfoPanel.setArcadeMode();
                break;
			case CombatEvent.Actor_Action_Chase_Target:
			{
				CombatEventData cbdataChase = _FirstArgs as CombatEventData;
				
				// The drag hint is removed only when the chased target matches the stored id and
				// the hint object is the one named MoveToTarget.
				if((int)cbdataChase.m_FirstObject == _targetid && _dragGo != null && _dragGo.name == "MoveToTarget")
				{
					_RemoveDragUI();
				}
				break;
			}
			case CombatEvent.Actor_Action_Query_Attack_Target:
			    // Unlike the chase case, this also needs _isShowDrag set, and the payload is the
			    // target id itself as a boxed int.
			    if (_isShowDrag && _targetid == (int)_FirstArgs )
			    {
			        _RemoveDragUI();
			    }
				break;

            case CombatEvent.Level_Trigger_CountDown:
                {
                    // These returns leave OnRecvEvent entirely; a null or non-positive timer shows
                    // no countdown UI.
                    if (_FirstArgs == null)
                    {
                        return;
                    }

                    int timer = (int)_FirstArgs;

                    if (timer <= 0)
                    {
                        return;
                    }

                    GameObject go = UiFactory.Ins.ShowUI(UiPrefabName.LevelCoolDown, false, false, UIEffectType.None, true);
                    LevelCDTimerScript script = go.GetComponent<LevelCDTimerScript>();
                    script.startCoolDown(timer);

                }
                break;

            case CombatEvent.Level_Start_Time_CountDown:
                {
                    CombatEventData CBData = _FirstArgs as CombatEventData;
                    // The payload is two ints and a bool, passed through in order.
                    LevelInfoPanel.ShowLevelTimeCountDown((int)CBData.m_FirstObject, (int)CBData.m_SecondObject, (bool)CBData.m_ThirdObject);
                }
                    
                break;

            // Leaving a room and the end of the time countdown both call OnActorDie with uid 0.
            case CombatEvent.Player_Leave_Room:
            case CombatEvent.Level_End_Time_CountDown:
                {
                    LevelInfoPanel.OnActorDie(0);
                }
                break;
            default:
                break;
        }
    }

    private void _RemoveDragUI()
    {
        // Destroys the hint and reports a finished tutorial step to the logic side with argument
        // 0.
        GameObject.Destroy(_dragGo);
        ClientLogic.Ins.SendEventToLogic(CombatEvent.UI_Tuto_FInish_Step, 0);
    }

    /// <summary>
    /// Returns the HUD for actorid, or null when none exists, so callers must check before use.
    /// </summary>
    HudData preCheck(int actorid)
    {
        HudData hd = null;

        if (_actorHuds.ContainsKey(actorid))
        {
            hd = _actorHuds[actorid];
        }
        else
        {
            return null;
        }

        return hd;
    }

    /// <summary>
    /// Marks the selected actor's HUD with the blood_8 background and every other HUD with blood_1;
    /// MakePixelPerfect resizes each to its sprite, and the x offset is set with it, -18.3 for the
    /// selected one and -10 otherwise.
    /// </summary>
    void OnSelectActorHudEffect(int actorid)
    {
        foreach (var hd in _actorHuds)
        {
            Vector3 vLocalPos = hd.Value.hudUi.background.transform.localPosition;
            if (hd.Key == actorid)
            {
                hd.Value.hudUi.background.spriteName = "blood_8";
                hd.Value.hudUi.background.MakePixelPerfect();
                vLocalPos.x = -18.3f;
            }
            else
            {
                hd.Value.hudUi.background.spriteName = "blood_1";
                hd.Value.hudUi.background.MakePixelPerfect();
                vLocalPos.x = -10f;
            }
            
            hd.Value.hudUi.background.transform.localPosition = vLocalPos;
        }
    }
 

    void showExpBarOnObject(iCombatInstance _inst)
    {
        HudData hd = preCheck(_inst.uid);
        // Skipped for dead actors; the HUD object is activated but its bars hidden, and a new exp
        // bar child is added on each call.
        if (hd != null && !hd.isDead())
        {
            hd.hudUi.gameObject.SetActive(true);
            hd.hudUi.hideHud();
            GameObject go = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Prefab/UI/Combat/prefabExpBar", typeof(GameObject)) as GameObject;
            GameObject goExpBar = NGUITools.AddChild(hd.hudUi.gameObject, go);
            ActorExpBarScript expbargo = goExpBar.GetComponent<ActorExpBarScript>();
            expbargo.updateExp(hd.actorData);
        }
        
    }

	void ShowSkillLabel(int uid, int skillId)
	{
		
		HudData hd = preCheck(uid);

		if (hd == null)
		{
			return;
		}
		
		// Only skills the actor's skill trigger lists as active get a label; the lookup indexes
		// m_CombatActorDatas by uid, so the actor must be present there.
		if(!Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[uid]._SkillTrigger.GetActiveSkill().Contains(skillId))
            return;

        hd.hudUi.gameObject.SetActive(true);

		GameObject go = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Prefab/UI/Combat/ActorSkillLabel", typeof(GameObject)) as GameObject;
        GameObject goSkillLabel = NGUITools.AddChild(hd.hudUi.gameObject, go);
		// The label sits 40 units above the HUD origin.
		goSkillLabel.transform.localPosition = new Vector3(0,40f,0);
		hd.skillLabel = goSkillLabel.GetComponent<ActorSkillLabelScript>();
		hd.skillLabel.SetData(uid, skillId);
		
	}

	void showDialog(CombatEventData cbdata)
	{
		int dialogid = (int)cbdata.m_FirstObject;
		int actorid = (int)cbdata.m_SecondObject;

        // show dialgbase
        EventBaseConfig eventdata = Singleton<ConfigMG>.Ins.m_EventBaseTable.GetConfigByKey( dialogid );
		// An unknown dialog id still sends UI_Fini_Dialog, so the logic side, which disabled the
		// role controller, gets its finish event.
		if(eventdata == null)
		{
			Debug.LogError("can't find Dialog id");
            ClientLogic.Ins.SendEventToLogic(CombatEvent.UI_Fini_Dialog, dialogid);
            return;
		}

        // With speed-up on, the dialog is skipped and reported finished at once.
        if (LevelInfoPanel.IsSpeedupEnabled)
        {
            ClientLogic.Ins.SendEventToLogic(CombatEvent.UI_Fini_Dialog, dialogid);
            return;
        }

		// A non-zero actor id also shows a bubble over that actor's HUD, in addition to the panel
		// below.
		if(actorid != 0)
		{
			showDialogOnActor(Localization.instance.Get(eventdata.strParameter1),actorid,dialogid);
		}

		GameObject go = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Prefab/UI/LevelUIs/LevelTalkBlock/LevelTalkBlockPanel", typeof(GameObject)) as GameObject;
        GameObject goText = NGUITools.AddChild(this.uiroot, go);
		LevelTalkBlockPanelScript script = goText.GetComponent<LevelTalkBlockPanelScript>();
		script.upatetalkUI(eventdata);
		// The panel is handed to LevelInfoPanel; the string overload below does not do this.
		LevelInfoPanel.LevelTalkBlockPanel = script;
		
	}

    void showDialog(string str)
    {
        // Builds a throwaway config with fixed font size, parameter and file name so the same talk
        // panel can show free text.
        EventBaseConfig eventdata = new EventBaseConfig();
        eventdata.iFontSize = 25;
        eventdata.strParameter1 = str;
        eventdata.iParameter1 = -64;
        eventdata.FileName = "leader";

        GameObject go = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Prefab/UI/LevelUIs/LevelTalkBlock/LevelTalkBlockPanel", typeof(GameObject)) as GameObject;
        GameObject goText = NGUITools.AddChild(this.uiroot, go);
        LevelTalkBlockPanelScript script = goText.GetComponent<LevelTalkBlockPanelScript>();
        script.upatetalkUI(eventdata);
    }

	void showDialogOnActor(string msg,int roleid, int dialgid)
	{
		HudData hd = preCheck(roleid);
        if (hd == null)
            return;

        hd.hudUi.gameObject.SetActive(true);
		
		// One bubble per HUD: an existing one is destroyed first.
		if(hd.talkBubble != null)
		{
			GameObject.Destroy(hd.talkBubble.gameObject);
			hd.talkBubble = null;
		}

		GameObject go = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Prefab/UI/LevelUIs/LevelTalkBlock/LevelTalkNormalPanel", typeof(GameObject)) as GameObject;
        GameObject goText = NGUITools.AddChild(hd.hudUi.gameObject, go);
		hd.talkBubble = goText.GetComponent<LevelTalkNormalPanelScript>();
		// The bubble keeps the dialog id so it can close itself when Dialog_Finish arrives with
		// that id.
		hd.talkBubble.dialgid = dialgid;
		hd.talkBubble.display();
	}

    void showFailedPanel()
    {
        // Greys the scene now; the panel itself comes one second later.
        Singleton<NotificationMG>.Ins.Broadcast<bool>(AllEvent.PostEffect_OnGrey, true);

        // Invoke finds the target by name, so renaming _ShowFailedPanel silently stops the panel
        // from appearing.
        Invoke("_ShowFailedPanel", 1.0f);
    }

    void _ShowFailedPanel()
    {
        hideAllUI();
        LevelInfoPanel.gameObject.SetActive(false);
        // Challenge and FriendChallange use the modal challenge lose panel; every other mode shows
        // the level failed panel at z -2000.
        switch (Singleton<DataCenter>.Ins.m_CombatData.m_Mode)
        {
            case LevelMode.Challenge:
                UiFactory.Ins.ShowModalUI(UiPrefabName.ChallengeLosePanel);
                break;
            case LevelMode.FriendChallange:
                UiFactory.Ins.ShowModalUI(UiPrefabName.ChallengeLosePanel);
                break;
            default:
                UiFactory.Ins.ShowUI(UiPrefabName.LevelFailedPanel, false, true, new Vector3(0, 0, -2000), UIEffectType.None, true);
                break;
        }
        // Actor HUDs are hidden for the fail screen, while showWinPanel turns them on.
        ActorUIRoot.SetActive(false);

    }

    void showWinPanel()
    {
        Singleton<NotificationMG>.Ins.Broadcast<bool>(AllEvent.PostEffect_OnBlur, true);
        ActorUIRoot.SetActive(true);
        // Same name-based Invoke as the fail path; the blur starts immediately.
        Invoke("_showWinPanel", 1.0f);

    }
    void _showWinPanel()
    {
        // Arcade-style modes, including Yuanzheng, share the result calculation panel;
        // GiantChallenge gets its own victory panel and both challenge modes the challenge win
        // panel.
        switch (Singleton<DataCenter>.Ins.m_CombatData.m_Mode)
        {
            case LevelMode.Arcade:
            case LevelMode.GoblinChallenge:
            case LevelMode.GuildNormal:
            case LevelMode.StrengthenStone:
            case LevelMode.Gem:
                UiFactory.Ins.ShowModalUI(UiPrefabName.ArcadeResultCalculatePanel);
                break;
            case LevelMode.GiantChallenge:
                UiFactory.Ins.ShowModalUI(UiPrefabName.ArcadeVictoryPanel);
                break;

            case LevelMode.Challenge:
                UiFactory.Ins.ShowModalUI(UiPrefabName.ChallengeWinPanel);
                break;
            case LevelMode.Yuanzheng:
                UiFactory.Ins.ShowModalUI(UiPrefabName.ArcadeResultCalculatePanel);
                break;
			case LevelMode.FriendChallange:
                UiFactory.Ins.ShowModalUI(UiPrefabName.ChallengeWinPanel);
                break;
            default:
                UiFactory.Ins.ShowModalUI(UiPrefabName.LevelVictoryPanel);
                break;

        }
    }

    /// <summary>
    /// Only the role controller is toggled; the info panel and actor HUDs keep their state.
    /// </summary>
    void hideAllUI()
    {
        combatRoleControllerUILogic.gameObject.SetActive(false);
    }
    void showAllUI()
    {
        combatRoleControllerUILogic.gameObject.SetActive(true);
    }
    void ShowPlayerBloodBar()
    {
        // Creates or refreshes HUDs only for actors that are major and not dead.
        foreach (var kv in Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas)
        {
            if (kv.Value._Mark.IsMajor() && !kv.Value._State.IsState(ActorStateType.Dead))
                refreshHudForActor(kv.Key , CombatSystem.Ins.getInstanceFromUid(kv.Key));
        }
    }
    /// <summary>
    /// Creates the HUD on first use, which then needs actorIns for the follow target, then redraws
    /// it from the actor's current HP.
    /// </summary>
    public void refreshHudForActor(int uid, iCombatInstance actorIns = null)
    {
        HudData hd = preCheck(uid);

        if (hd == null)
        {
            hd = createOneNewHudForActor(uid, actorIns);
        }

        // Fraction of HP left, e.g. 250 of 1000 gives 0.25; anything below 0.001, such as 0 HP, is
        // raised to 0.001 before being drawn.
        float rate = (1.0f * hd.actorData._HP / hd.actorData._MaxHP);
        if (rate < 0.001f)
        {
            rate = 0.001f;
        }
        // Team 2 gets the blood_3 foreground and all others blood_2, the same rule
        // createOneNewHudForActor applies.
        if (Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[uid]._Team == 2)
        {
            hd.hudUi.foreground.spriteName = "blood_3";
        }
        else
        {
            hd.hudUi.foreground.spriteName = "blood_2";
        }
		
		SetAttackType(hd.actorData._OriginDatas._AttackType, hd.hudUi.m_sptAttackTypeImg);

        hd.hudUi.gameObject.SetActive(true);
        hd.hudUi.showHud();
        hd.hudUi.displayBloodChange(rate);

		// BossBloodBarLogic update
		BossBloodBar.UpdateBossBloodBar(uid);
        
    }

	/// <summary>
	/// Maps the three known attack types to their icon sprite; any other value leaves the current
	/// sprite unchanged.
	/// </summary>
	private void SetAttackType(HeroAttackType eHeroAttackType, UISprite sptHeroAttackType)
    {
        switch (eHeroAttackType)
        {
            case HeroAttackType.NormalAttack:
                sptHeroAttackType.spriteName = "shuxing_1";
                break;
            case HeroAttackType.PenetratingAttack:
                sptHeroAttackType.spriteName = "shuxing_2";
                break;
            case HeroAttackType.MagicAttack:
                sptHeroAttackType.spriteName = "shuxing_3";
                break;
            default:
                break;
        }
	}
	
    HudData createOneNewHudForActor(int uid, iCombatInstance actorIns)
    {
        ActorData cpdata = null;

        if (cpdata == null)
        {
            // Actor data comes from LevelMG's combat data here, while the other methods read
            // DataCenter's.
            cpdata = LevelMG.Ins.combatData.m_CombatActorDatas[uid];
        }
            
        if (cpdata == null)
        {
            return null;
        }

        HudData newhd = new HudData();
        // Called only after preCheck found no entry, so this Add never meets a duplicate uid.
        _actorHuds.Add(uid, newhd);

        // link data
        newhd.actorData = cpdata;

        // create hud
        GameObject go = null;
        go = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Prefab/UI/Combat/ActorHUD", typeof(GameObject)) as GameObject;

        GameObject newGo = NGUITools.AddChild(this.ActorUIRoot, go);

        ActorBloodUIScript script = newGo.GetComponent<ActorBloodUIScript>();

        script.UID = uid;
        newhd.hudUi = script;


        if (Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[uid]._Team == 2 )
        {
            script.foreground.spriteName = "blood_3";
        }
        else
        {
            script.foreground.spriteName = "blood_2";
        }
		
		// UIFollowTarget keeps the HUD over the actor, offset upward by the actor's height;
		// checkCurrentUIRoot runs before _UICamera is read.
		UIFollowTarget follow = newGo.GetComponent<UIFollowTarget>();
        Singleton<UIMG>.Ins.checkCurrentUIRoot();
		follow.target = ((iCombatInstance)actorIns).gameObject;
		follow.uiCamera = Singleton<UIMG>.Ins._UICamera;
        follow.offY = cpdata._Height;

        return newhd;
    }

    /// <summary>
    /// Expects a HUD for uid to exist already; the built prefab is handed, with its text, parent
    /// HUD object and type, to the pop box controller rather than being parented here.
    /// </summary>
    public void showCombatText(int uid, String text, CombatTextType textType, EHeroAttackCombatTextType eHeroAttackCombatTextType)
    {

        HudData hd = preCheck(uid);

        GameObject pref = createOneCombatTextPrefab(textType, eHeroAttackCombatTextType);

        hd.hudUi.gameObject.SetActive(true);
        CombatEventData temp = new CombatEventData(text, hd.hudUi.gameObject, pref, textType);
        Singleton<GlobalMG>.Ins.m_PopBoxController.PopMsg(PopGameobjectType.PopCombatUI, temp, null, null);
    }

    GameObject createOneCombatTextPrefab(CombatTextType textType, EHeroAttackCombatTextType eHeroAttackCombatTextType)
    {
        GameObject goTemplate = null;

        // Attack and Cure share one template; Dodge and Crit each have their own.
        if (textType == CombatTextType.Attack || textType == CombatTextType.Cure)
        {
            goTemplate = Singleton<InputOutputMG>.Ins.LoadResource("Prefab/UI/Combat/CombatText");
        }
        else if (textType == CombatTextType.Dodge)
        {
            goTemplate = Singleton<InputOutputMG>.Ins.LoadResource("Prefab/UI/Combat/CombatTextMiss");
        }
        else if (textType == CombatTextType.Crit)
        { 
            goTemplate = Singleton<InputOutputMG>.Ins.LoadResource("Prefab/UI/Combat/CombatTextCrit");
        }
        GameObject go = UnityEngine.Object.Instantiate(goTemplate) as GameObject;
        CombatTextUIScript script = go.GetComponent<CombatTextUIScript>();
        // Attack text takes its colour from the table by subtype and Cure is white, while Dodge
        // and Crit keep the prefab's colour.
        if (textType == CombatTextType.Attack)
        {
            script.textlabel.color = m_arrayHeroAttackCombatTextColorTable[(int)eHeroAttackCombatTextType];
        }
        else if (textType == CombatTextType.Cure)
        {
            script.textlabel.color = Color.white;
        }

        // Only Attack and Cure texts get the finish callback that parks them under this object.
        if (textType == CombatTextType.Attack || textType == CombatTextType.Cure)
        {
            script.delOnFinished = onFinishedOneCombatTextPrefab;
        }
        return go;
    }
    void onFinishedOneCombatTextPrefab(GameObject go)
    {
        // Deactivates the text, stores it in _textPool and reparents it under this creator.
        go.SetActive(false);
        _textPool.Add(go);
        go.transform.parent = this.gameObject.transform;
    }

    void hideActorHud(iCombatInstance actorIns)
    {
        if (actorIns == null)
        {
            return;
        }

        HudData hd = preCheck(actorIns.uid);
        
        if (hd == null)
        {
            return;
        }
        // HUDs of dead actors are not hidden here; otherwise the boss blood bar is hidden together
        // with the HUD.
        if (hd.isDead())
            return;
        hd.hudUi.gameObject.SetActive(false);
        BossBloodBar.gameObject.SetActive(false);
    }

    void hideCombatText(iCombatInstance actorIns)
    {
        
    }

    void killedOneActor(iCombatInstance actorIns)
    {
        HudData hd = preCheck(actorIns.uid);
        if (hd != null)
        {
            // hideHud runs on the HUD by name after two seconds, while the entry is dropped now,
            // so preCheck stops finding it at once.
            hd.hudUi.Invoke("hideHud", 2f);
            _actorHuds.Remove(actorIns.uid);
        }
		
		BossBloodBar.UnshowBossBloodBar(actorIns.uid);
    }

}
