/*
 * Drives the combat HUD for the player's heroes: a head button, HP bars, a revive button and two
 * skill buttons per hero, plus the pause, auto-combat, speed-up and final-skill buttons. Start
 * wires the click handlers and reads settings, and OnLevelEnter then builds the role list and
 * buttons once and sets isInit. After that, Update polls the shared combat data in DataCenter
 * every frame to draw HP and cooldowns. A skill click goes through OnSkillBtnClicked to CastSkill,
 * which sends a cast event and starts the hero's public cooldown. _roleIdList, _currentSkillList
 * and _DeadHero are the state shared by these paths, and a role's position in _roleIdList is its
 * index into every per-slot list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class CombatRoleControllerUILogic : iCombatLogic
{

    #region Variables for Pause Button

    public GameObject gamePauseBtn;

    #endregion

    /// <summary>
    /// Each button's grandparent is the whole role slot; Start hides it and refreshRoleBtns shows
    /// it for each listed role.
    /// </summary>
    public List<GameObject> RoleBtnList = new List<GameObject>();
    /// <summary>
    /// Two slots per role: role index r uses entries r*2 and r*2+1. SkillReadyEffects,
    /// SkillCDBarList, SkillCDLabel, SkillReadyAnim and SkillUnlockSprites follow the same layout.
    /// </summary>
    public List<GameObject> SkillBtnList = new List<GameObject>();
    public List<UISprite> RoleSelectedEffectList = new List<UISprite>();
    public List<UISlider> SkillCDBarList = new List<UISlider>();
    /// <summary>
    /// Front HP bar, set straight to the current HP ratio each frame.
    /// </summary>
    public List<UISlider> HeroBloodProgressBar = new List<UISlider>();
    /// <summary>
    /// Back HP bar, which trails the front bar downward at 0.1 per second so recent damage stays
    /// visible.
    /// </summary>
    public List<UISlider> HeroBloodProgressBarBack = new List<UISlider>();
    public List<GameObject> SkillReadyEffects = new List<GameObject>();
    /// <summary>
    /// Indexed by role index; getData binds each entry to its actor as the role list is built.
    /// </summary>
    public List<ActorSelfReviveBtnLogic> ReviveBtns = new List<ActorSelfReviveBtnLogic>();
    public List<UILabel> SkillCDLabel = new List<UILabel>();
    public List<TweenScale> SkillReadyAnim = new List<TweenScale>();
    public List<UISprite> SkillUnlockSprites = new List<UISprite>();
 

    /// <summary>
    /// Actor ids of the heroes that get a slot, in slot order; getData rebuilds it.
    /// </summary>
    private List<int> _roleIdList = new List<int>(4);
    /// <summary>
    /// Public cooldown in seconds; the PublicCD setting is in milliseconds, so a value of 1500
    /// gives 1.5.
    /// </summary>
    private float _PublicCDDuration;
    /// <summary>
    /// Keeps Update idle until OnLevelEnter has built the role list and buttons.
    /// </summary>
    private bool isInit = false;

    
	public UIButton GameAutoCombatBtn;
	public UILabel AutuCombatLabel;
    /// <summary>
    /// Per-role skill lists captured by refreshSkillBtns; CastSkill reads entry [i / 2][i % 2] for
    /// skill button i.
    /// </summary>
    private List<List<SkillCDData>> _currentSkillList;
    
    public GameObject FinaleSkillBtn;
    public GameObject SpeedUpBtn;
    /// <summary>
    /// Ids of heroes added by OnRoleDead once their revive button is shown, and removed again by
    /// OnRoleRevive. Skill casts by these heroes are rejected.
    /// </summary>
    List<int> _DeadHero = new List<int>(); 
    
    /// <summary>
    /// Time scale applied by the speed-up button, read from the LevelSpeedUp setting.
    /// </summary>
    float speedUpTimeScale;

    /// <summary>
    /// Speed-up unlock thresholds; the button is refused only when the player is below both of
    /// them.
    /// </summary>
    int LevelSpeedUpVipLevel;
    int LevelSpeedUpLevel;

    private void Start()
    {
        // Role slots stay hidden until refreshRoleBtns shows the ones in use.
        for (int i = 0; i < RoleBtnList.Count; i++)
        {
            UIEventListener.Get(RoleBtnList[i]).onClick = OnRoleSelected;
            RoleBtnList[i].transform.parent.parent.gameObject.SetActive(false);
        }

        for (int i = 0; i < SkillBtnList.Count; i++)
        {
            UIEventListener.Get(SkillBtnList[i]).onClick = OnSkillBtnClicked;
        }

        UIEventListener.Get(gamePauseBtn).onClick = OnPauseBtnClicked;

		UIEventListener.Get(GameAutoCombatBtn.gameObject).onClick += OnAutoCombatBtnClicked;
        UIEventListener.Get(SpeedUpBtn).onClick += OnSpeedUpBtnClicked;

        // Converts the millisecond setting to seconds for comparison with _PublicCDCount.
        string value = Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("PublicCD").Value;
        _PublicCDDuration = (float.Parse(value) / 1000);
        
        // Subscription that Destroy removes on OnDestroy, so the handler does not outlive this
        // object.
        EventMG.CombatEvent.AddFunc(CombatEvent.Skill_Cast_FinalSkill, CastFinalSkill);

        // Loads the speed-up settings here so they are ready before the first speed-up click.
        getSpeedUpTimeScale();
    }

    private void OnDestroy()
    {
        Destroy();
    }

    private void Destroy()
    {
        EventMG.CombatEvent.DelFunc(CombatEvent.Skill_Cast_FinalSkill, CastFinalSkill);
       
    }

    private void OnEnable()
    {
		// Keeps the auto-combat button in step with the flag each time the panel is enabled.
		RefreshAutoCombatNode ();
    }

    private void Update()
    {
        if (!isInit)
        {
            return;
        }
        
        // First pass draws HP. A back bar at 0.8 behind a front bar at 0.5 loses 0.1 per second,
        // so it catches up after about 3 seconds.
        for (int i = 0; i < _roleIdList.Count; i++)
        {
            if (!Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas.ContainsKey(_roleIdList[i]))
            { continue; }
            float tmpMaxHp = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[_roleIdList[i]]._MaxHP;
            float tmpHp = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[_roleIdList[i]]._HP;
            HeroBloodProgressBar[i].sliderValue = tmpHp / tmpMaxHp;
            if (HeroBloodProgressBarBack[i].sliderValue >HeroBloodProgressBar[i].sliderValue)
            {
                HeroBloodProgressBarBack[i].sliderValue = HeroBloodProgressBarBack[i].sliderValue - Time.deltaTime * 0.1f;
            }
        }


        // Second pass draws cooldowns, skipping dead or missing actors. A running public cooldown
        // overrides the per-skill cooldown display.
        for (int i = 0; i < _roleIdList.Count; i++)
        {
            if (!Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas.ContainsKey(_roleIdList[i]) ||
                Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[_roleIdList[i]]._State.IsState(ActorStateType.Dead))
            {
                continue;
            }

            if (Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[_roleIdList[i]]._PublicCDCount > 0)
            {
                // Fraction of the public cooldown left: 0.75 s remaining of 1.5 s gives a bar
                // value of 0.5.
                float _PublicCDScale = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[_roleIdList[i]]._PublicCDCount / _PublicCDDuration;
                if (_PublicCDScale < 0)
                { _PublicCDScale = 0; }

                List<SkillCDData> currentSkillList = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[_roleIdList[i]]._SkillCDList;
                if (null == currentSkillList)
                {
                    continue;
                }

                for (int j = 0; j < currentSkillList.Count; j++)
                {
                    // While the public cooldown runs, every skill of the role is locked and its
                    // countdown label is cleared.
                    if (_PublicCDScale > 0)
                    {
                        SkillBtnList[i * 2 + j].GetComponent<UIButton>().isEnabled = false;
                        SkillReadyEffects[i * 2 + j].SetActive(false);
                    }
                    else
                    {
                        SkillBtnList[i * 2 + j].GetComponent<UIButton>().isEnabled = true;
                        SkillReadyEffects[i * 2 + j].SetActive(true);
                    }
                    SkillCDBarList[i * 2 + j].sliderValue = _PublicCDScale;
                    SkillCDLabel[i * 2 + j].text = string.Empty;
                }
            }
            else
            {
                //skill cd
                List<SkillCDData> currentSkillList = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[_roleIdList[i]]._SkillCDList;
                if (null == currentSkillList)
                { return; }
                for (int j = 0; j < currentSkillList.Count; j++)
                {                    
                    // Bar shows the share of the skill cooldown left, e.g. 3.2 of 8 seconds gives
                    // 0.4; a zero cooldown shows an empty bar instead of dividing by zero.
                    if (currentSkillList[j].SkillCD == 0)
                    { SkillCDBarList[i * 2 + j].sliderValue = 0; }
                    else
                    { SkillCDBarList[i * 2 + j].sliderValue = (currentSkillList[j].SkillCDCount / currentSkillList[j].SkillCD); }

                    if (currentSkillList[j].SkillCDCount <= 0)
                    {
                        // Acts only on the disabled-to-ready change, so the ready tween restarts
                        // once per cooldown and not every frame.
                        if (!SkillBtnList[i * 2 + j].GetComponent<UIButton>().isEnabled)
                        {
                            SkillBtnList[i * 2 + j].GetComponent<UIButton>().isEnabled = true;
                            SkillReadyEffects[i * 2 + j].SetActive(true);
                            SkillCDLabel[i * 2 + j].text = string.Empty;

                            SkillReadyAnim[i * 2 + j].enabled = true;
                            SkillReadyAnim[i * 2 + j].Reset();
                            SkillReadyAnim[i * 2 + j].Play(true);
                        }
                    }
                    else
                    {
                        SkillBtnList[i * 2 + j].GetComponent<UIButton>().isEnabled = false;
                        SkillReadyEffects[i * 2 + j].SetActive(false);
                        // Counts above 9999 show no number.
                        if (currentSkillList[j].SkillCDCount > 9999)
                        {
                            SkillCDLabel[i * 2 + j].text = string.Empty;
                        }
                        else 
                        {
                            // Rounds the remaining seconds up for display: 3.2 shows 4 and 0.5
                            // shows 1.
                            SkillCDLabel[i * 2 + j].text = ((int)(currentSkillList[j].SkillCDCount + 1)).ToString();
                        }
                    }
                }

            }
        }
    }



    private void getData()
    {
        // Rebuilds the role list from the combat data; refreshRoleBtns and refreshSkillBtns both
        // depend on it.
        _roleIdList.Clear();
        if (Singleton<DataCenter>.Ins.m_CombatData.m_Mode == LevelMode.Challenge ||
            Singleton<DataCenter>.Ins.m_CombatData.m_Mode == LevelMode.Arena||
            Singleton<DataCenter>.Ins.m_CombatData.m_Mode == LevelMode.FriendChallange)
        {
            // In Challenge, Arena and FriendChallange modes the anchors are turned off first so
            // they cannot pull the panel back, and then the panel is moved 10000 units along x.
            FinaleSkillBtn.GetComponent<UIAnchor>().enabled = false;
            transform.FindChild("LeftNode").GetComponent<UIAnchor>().enabled = false;
            transform.FindChild("RightNode").GetComponent<UIAnchor>().enabled = false;
            transform.localPosition = new Vector3(10000, 0, 0);
        }
     
        for (int i = 0; i < Singleton<DataCenter>.Ins.m_CombatData.m_PlayerActorIds.Count; i++)
        {
            int iActorId = Singleton<DataCenter>.Ins.m_CombatData.m_PlayerActorIds[i];
            // Actors whose _Uid is one of these five values get no slot, no buttons and no revive
            // button.
            if (Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[iActorId]._Uid == 5103 ||
                Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[iActorId]._Uid == 5104 ||
                Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[iActorId]._Uid == 5101 ||
                Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[iActorId]._Uid == 5102 ||
                Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[iActorId]._Uid == 5111)
            {
                continue;
            }
            _roleIdList.Add(iActorId);
            // Uses the slot just added, so each revive button lines up with the role index and not
            // the raw actor index.
            ReviveBtns[_roleIdList.Count - 1].SetData(iActorId);
        }
    }
    private void refreshRoleBtns()
    {
        for (int i = 0; i < _roleIdList.Count; i++)
        {
            int iActorId = _roleIdList[i];
            RoleBtnList[i].transform.parent.parent.gameObject.SetActive(true);
            // Builds the head image from the actor's config id, quality and evolve star, and
            // re-enables the eye blink that OnRoleDead turns off.
            RoleBtnList[i].GetComponent<RoleHeadIamgeAnimation>().createItemAnimationGO(Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[iActorId]._OriginDatas._ConfigId,
                Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[iActorId]._OriginDatas.GetQuality(), 
                Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[iActorId]._OriginDatas.GetEvoloveStar());
            RoleBtnList[i].GetComponent<UIButton>().isEnabled = true;
            RoleBtnList[i].GetComponent<RoleHeadIamgeAnimation>().iconGo.transform.FindChild("ActorEye").GetComponent<Blink>().enabled = true;
        }

        // Hides slots from the player actor count upward.
        for (int i = Singleton<DataCenter>.Ins.m_CombatData.m_PlayerActorIds.Count; i < RoleBtnList.Count; i++)
        {
            RoleBtnList[i].transform.parent.parent.gameObject.SetActive(false);
        }

        // Clears every selection highlight; a role is highlighted again only through
        // OnRoleSelected or SetRoleBtnSelected.
        for (int i = 0; i < RoleBtnList.Count; i++)
        {
            RoleSelectedEffectList[i].enabled = false;
        }
    }
    private void refreshSkillBtns()
    {

        // A fresh list each call, so a rebuild never keeps stale skill references.
        _currentSkillList = new List<List<SkillCDData>>();

        for (int i = 0; i < _roleIdList.Count; i++)
        {          
            List<SkillCDData> currentSkillList = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[_roleIdList[i]]._SkillCDList;
            _currentSkillList.Add(currentSkillList);
            for (int j = 0; j < _currentSkillList[i].Count; j++)
            {
                // Only the first two skills of a role get buttons, matching the two slots per
                // role.
                if (j > 1)
                { 
                    break;
                }

                UITexture tSkillIcon = SkillBtnList[i * 2 + j].transform.FindChild("Background").GetComponent<UITexture>();
                //map from skillid to texture icon name
                TexTexture tTexSkillIcon = Singleton<TextureAtlasMG>.Ins.getTextureByName(
                    Singleton<ConfigMG>.Ins.m_SkillMainTable.GetConfigByKey(_currentSkillList[i][j].SkillId).SkillIconName, 
                    Singleton<ConfigMG>.Ins.m_SkillMainTable.GetConfigByKey(_currentSkillList[i][j].SkillId).SkillIconAtlas);
                // The button is shown, enabled and unlocked only when both the skill icon texture
                // and the Background widget are found.
                if (tTexSkillIcon != null && tSkillIcon != null)
                {
                    tTexSkillIcon.setUITexture(tSkillIcon);
                    SkillBtnList[i * 2 + j].transform.parent.gameObject.SetActive(true);
                    SkillBtnList[i * 2 + j].SetActive(true);
                    SkillBtnList[i * 2 + j].GetComponent<UIButton>().isEnabled = true;
                    SkillReadyEffects[i * 2 + j].SetActive(true);

                    SkillUnlockSprites[i * 2 + j].gameObject.SetActive(false);
                }
                // The icon size and offset are applied to every skill up to the second, whether or
                // not its texture was found.
                tSkillIcon.transform.localScale = new Vector3(81, 81, 1);
                tSkillIcon.transform.localPosition = new Vector3(1.5f, 1, 0);
            }
            // Unused slots of a role are hidden and show the lock sprite; a role with one skill
            // hides slot r*2+1.
            for (int j = _currentSkillList[i].Count; j < 2; j++)
            {
                SkillBtnList[i * 2 + j].transform.parent.gameObject.SetActive(false);
                SkillReadyEffects[i * 2 + j].SetActive(false);

                SkillUnlockSprites[i * 2 + j].gameObject.SetActive(true);
            }
        }
        refreshFinalSkillBtns();
    }


    private void refreshFinalSkillBtns()
    {
        FinaleSkillBtn.SetActive(true);
    
    }

    /// <summary>
    /// Rejection feedback for a skill press, skipped in auto mode where presses are not the
    /// player's.
    /// </summary>
    private void skillBtnRejectBlink(int btnIndex)
    {
        if (Singleton<DataCenter>.Ins.m_PlayerData.IsAutoMode)
        {
            return;
        }

        TweenColor tc = SkillBtnList[btnIndex].transform.FindChild("Blink").GetComponent<TweenColor>();
        // A running blink is left alone instead of being restarted on repeated taps.
        if (tc.enabled == true)
        {
            return;
        }
        // A single red fade in and out over 0.2 seconds, followed by a popup alert.
        tc.Reset();
        tc.from = new Color(255, 0, 0, 0);
        tc.to = new Color(255, 0, 0, 1);
        tc.style = UITweener.Style.PingPong;
        tc.isRepeat = false;
        tc.playTimes = 1;
        tc.duration = 0.2f;
        tc.Play(true);
        BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData(210100046));
    }

    /// <summary>
    /// Linear search of the role list; returns -1 for an id with no slot.
    /// </summary>
    private int getRoleIndexById(int roleId)
    {
        int roleIndex = -1;
        for (int i = 0; i < _roleIdList.Count; i++)
        {
            if (_roleIdList[i] == roleId)
            { roleIndex = i; break; }
        }
        return roleIndex;
    }

    //i is SkillBtnList index
    private void CastSkill(int i)
    {
        // Button i belongs to role i / 2 and skill slot i % 2, so button 3 is the second skill of
        // role 1.
        if (_DeadHero.Contains(_roleIdList[i / 2]))
        {
            skillBtnRejectBlink(i);
            return;
        }
        int iTarId = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[_roleIdList[i/ 2]]._TargetUID;
        int iActorId = _roleIdList[i / 2]; 

        // Rejects the cast while this skill's cooldown is still running and it has a cast
        // timestamp from OnSkillCastSuccess.
        foreach (SkillCDData tSkillCD in Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[iActorId]._SkillCDList)
        {
            //CD中, 暂不处理resume状态, 同时确保还没有发过事件
            if ((tSkillCD.SkillId == _currentSkillList[i / 2][i % 2].SkillId) && (0.0f < tSkillCD.SkillCDCount) && (0.0f < tSkillCD.LastSkillCastTimeStamp))
            {
                skillBtnRejectBlink(i);
                return;
            }
        }

        //读取技能的选择类型
        if (SkillLogic.CheckAndAdjustSkillTarget(_currentSkillList[i / 2][i % 2].SkillId, ref iActorId, ref iTarId))
        {
            if (PreDecitionLogic.CanCastSkill(iActorId))
            {
                // This skill id is cast only when a revive target exists; 0 means no target.
                if (_currentSkillList[i / 2][i % 2].SkillId == 140055003)
                {
                    int tTargetId = PreDecitionLogic.FindReviveTarget(_roleIdList[i / 2]);
                    if (0 == tTargetId)
                    {
                        skillBtnRejectBlink(i);
                        return;
                    }
                }

                CombatEventData _Data = new CombatEventData(iTarId, _currentSkillList[i / 2][i % 2].SkillId);
                ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_AI_Cast_Skill, _roleIdList[i / 2], _Data);
           
                // Starts the public cooldown on the adjusted caster as soon as the event is sent,
                // before any confirmation, which blocks the role's other skill in Update.
                Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[iActorId]._PublicCDCount = _PublicCDDuration;
            }
            else
            {
                skillBtnRejectBlink(i);
            }
        }
        else
        {
            skillBtnRejectBlink(i);
        }
    }


    private void CastFinalSkill(object _Obj)
    {
        // 0 selects the player side with final skill entry 0, and 1 selects the other actors with
        // entry 1.
        int hitType = (int)_Obj;

        SkillCDData[] skillCDDatas = Singleton<DataCenter>.Ins.m_CombatData.finalSkillCdData;
        if (hitType == 0)
        {
            // The first hero that is alive, present and outside its public cooldown casts; then
            // every listed hero enters the public cooldown and the method returns, so one hero
            // casts per call.
            foreach (int heroId in _roleIdList)
            {
                if (_DeadHero.Contains(heroId) || !Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas.ContainsKey(heroId))
                {
                    continue;
                }
                if (Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[heroId]._PublicCDCount > 0)
                {
                    continue;
                }

                int iTarId = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[heroId]._TargetUID;
                int iActorId = heroId;
                // The return value of the target check is ignored here; only the adjusted ids are
                // used.
                SkillLogic.CheckAndAdjustSkillTarget(skillCDDatas[0].SkillId, ref iActorId, ref iTarId);

                CombatEventData _Data = new CombatEventData(iTarId, skillCDDatas[0].SkillId);
                ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_Action_Prepare_Skill, iActorId, _Data);

                for (int i = 0; i < _roleIdList.Count; i++)
                {
                    if (!Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas.ContainsKey(_roleIdList[i]))
                    {
                        continue;
                    }
                    Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[_roleIdList[i]]._PublicCDCount = _PublicCDDuration;
                }
                return;

            }
        }

        else if (hitType == 1)
        {
            // Same pattern for the other side: the first actor outside its public cooldown casts,
            // then all of them enter the public cooldown.
            foreach (int actorId in Singleton<DataCenter>.Ins.m_CombatData.otherActorIds)
            {
                if (_DeadHero.Contains(actorId))
                {
                    continue;
                }

                if (Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[actorId]._PublicCDCount > 0)
                {
                    continue;
                }

                int temp_HeroTarId = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[actorId]._TargetUID;
                int temp_HeroId = actorId;
                SkillLogic.CheckAndAdjustSkillTarget(skillCDDatas[1].SkillId, ref temp_HeroId, ref temp_HeroTarId);

                CombatEventData _Data = new CombatEventData(temp_HeroTarId, skillCDDatas[1].SkillId);
                ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_Action_Prepare_Skill, temp_HeroId, _Data);

                for (int i = 0; i < Singleton<DataCenter>.Ins.m_CombatData.otherActorIds.Count; i++)
                {
                    Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[Singleton<DataCenter>.Ins.m_CombatData.otherActorIds[i]]._PublicCDCount = _PublicCDDuration;
                }
                return;

            }
        }





    }

    public void OnRoleSelected(GameObject go)
    {
        // Manual selection is ignored in auto mode.
        if (Singleton<DataCenter>.Ins.m_PlayerData.IsAutoMode)
        {
            return;
        }

        // Highlights the clicked role and reports its actor id; the second loop clears the
        // highlight on every other slot.
        for (int i = 0; i < RoleBtnList.Count; i++)
        {
            if (RoleBtnList[i] == go)
            {
                RoleSelectedEffectList[i].enabled = true;
                SendEventToCombat(CombatEvent.Role_Controller_Role_Selected, _roleIdList[i]);
            }          
        }
        for (int i = 0; i < RoleBtnList.Count; i++)
        {
            if (RoleBtnList[i] != go)
            { RoleSelectedEffectList[i].enabled = false; }

        }
    }
    /// <summary>
    /// Highlights the slot of the given actor; an unknown uid leaves all highlights as they were.
    /// </summary>
    public void SetRoleBtnSelected(int uid)
    {
        int index = -1;
        for (int i = 0; i < _roleIdList.Count; i++)
        {
            if (_roleIdList[i] == uid)
            {
                index = i;
                break;
            }
        }
        if (index == -1)
        { return; }
        for (int i = 0; i < RoleBtnList.Count; i++)
        {
            if (i == index)
            { RoleSelectedEffectList[i].enabled = true; }
            else
            { RoleSelectedEffectList[i].enabled = false; }
        }
    }

    public void OnSkillCastSuccess(int actorId, int skillId)
    {
        if (null == Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[actorId]._SkillCDList)
        {
            return;
        }

        // Restarts the countdown at the full cooldown and stamps the cast time. Update draws the
        // bar from this countdown, and CastSkill uses it to reject early presses.
        foreach (SkillCDData tSkillCD in Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[actorId]._SkillCDList)
        {
            if (tSkillCD.SkillId == skillId)
            {
                tSkillCD.SkillCDCount = tSkillCD.SkillCD;
                tSkillCD.LastSkillCastTimeStamp = Time.time;
            }
        }
    }

    /// <summary>
    /// Unknown uids are ignored. Otherwise the slot is greyed out: head button, eye blink,
    /// highlight, cooldown bars, labels and ready effects.
    /// </summary>
    public void OnRoleDead(int uid)
    {

        int index = -1;
        for (int i = 0; i < _roleIdList.Count; i++)
        {
            if (_roleIdList[i] == uid)
            {
                index = i;
                break;
            }
        }
        if (index == -1)
        { return; }
        RoleBtnList[index].GetComponent<UIButton>().isEnabled = false;
        RoleBtnList[index].GetComponent<RoleHeadIamgeAnimation>().iconGo.transform.FindChild("ActorEye").GetComponent<Blink>().enabled = false;
        RoleSelectedEffectList[index].enabled = false;
        // Only slots holding a real skill are disabled; locked slots, shown by their unlock
        // sprite, are left as they are.
        if (!SkillUnlockSprites[index * 2].gameObject.activeSelf) SkillBtnList[index * 2].GetComponent<UIButton>().isEnabled = false;
        if (!SkillUnlockSprites[index * 2 + 1].gameObject.activeSelf) SkillBtnList[index * 2 + 1].GetComponent<UIButton>().isEnabled = false;
        SkillCDBarList[index * 2].sliderValue = 0;
        SkillCDLabel[index * 2].text = string.Empty;
        SkillCDBarList[index * 2 + 1].sliderValue = 0;
        SkillCDLabel[index * 2 + 1].text = string.Empty;
        SkillReadyEffects[index * 2].SetActive(false);
        SkillReadyEffects[index * 2 + 1].SetActive(false);


        string[] splitLevelType = new string[1] { "," };
        // ReviveDisableLevelType is a comma list of mode numbers. If it is "3,5" and the current
        // mode's number is 5, the method returns here, without a revive button and without adding
        // the hero to _DeadHero.
        string[] systemDisableNotLoudText = Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("ReviveDisableLevelType").Value.Split(splitLevelType, StringSplitOptions.RemoveEmptyEntries);
        foreach (string systemDisabledTextId in systemDisableNotLoudText)
        {
            if (int.Parse(systemDisabledTextId) == (int)Singleton<DataCenter>.Ins.m_CombatData.m_Mode)
            {
                return;
            }
        }

        ReviveBtns[index].ShowReviveBtn();

        _DeadHero.Add(uid);
    }

    /// <summary>
    /// Undoes the dead state for a known uid. Both skill button objects are shown again, and Update
    /// decides from the cooldowns whether they are enabled.
    /// </summary>
    public void OnRoleRevive(int uid)
    {
        
        int index = -1;
        for (int i = 0; i < _roleIdList.Count; i++)
        {
            if (_roleIdList[i] == uid)
            {
                index = i;
                break;
            }
        }
        if (index == -1)
        { return; }
        RoleBtnList[index].GetComponent<UIButton>().isEnabled = true;
        ReviveBtns[index].gameObject.SetActive(false);
        RoleBtnList[index].GetComponent<RoleHeadIamgeAnimation>().iconGo.transform.FindChild("ActorEye").GetComponent<Blink>().enabled = true;

        _DeadHero.Remove(uid);
        SkillBtnList[index * 2].SetActive(true);
        SkillBtnList[index * 2 + 1].SetActive(true);
    }

    public void OnLevelEnter()
    {
        // Runs once per component. The final skill manager is created and its cooldown data set up
        // first; getData must come before the refresh calls because they read _roleIdList; isInit
        // is set last so Update starts only on complete state.
        if (!isInit)
        {
            GameObject obj = new GameObject("FinalSkillControllerMg");
            FinalSkillControllerMg finalSkillMg = obj.AddComponent<FinalSkillControllerMg>();
            finalSkillMg.InitFinalSkillCDData();
            getData();
            refreshRoleBtns();
            refreshSkillBtns();
            //自动战斗
            GameAutoCombatBtn.transform.parent.gameObject.SetActive(true);
            this.RefreshAutoCombatNode();
            setGamepauseBtnState();
            setSpeedUpBtnState();
            
            isInit = true;
        }
      
    }

    /// <summary>
    /// Rebuilds roles and skill buttons without creating another final skill manager and without
    /// touching isInit.
    /// </summary>
    public void RefreshRoleControllerUI()
    {
        getData();
        refreshRoleBtns();
        refreshSkillBtns();
    }

    public void OnRoleSkillReady(int roleId, int skillId)
    {
        int roleIndex = getRoleIndexById(roleId);
        if (roleIndex == -1)
        {
            return;
        }
    }

    public void OnSkillBtnClicked(int roleId, int skillId)
    {
        int roleIndex = getRoleIndexById(roleId);
        if (roleIndex == -1)
        {
            return;
        }

        
    }

    /// <summary>
    /// Applies to every head button, including hidden and dead slots.
    /// </summary>
    public void SetRoleBtnEnable(bool isEnable)
    {
        foreach (GameObject item in RoleBtnList)
        {
            item.GetComponent<UIButton>().isEnabled = isEnable;
        }
    }

    public void SetSkillBtnActive(bool isActive)
    {
        // Toggles the object two levels above the first skill button.
        SkillBtnList[0].transform.parent.parent.gameObject.SetActive(isActive);
    }

    private void OnSkillBtnClicked(GameObject go)
    {
        // Clicks are ignored in auto mode during Challenge or Arena, and whenever the tutorial
        // flag forbids skills.
        if ((Singleton<DataCenter>.Ins.m_PlayerData.IsAutoMode && (Singleton<DataCenter>.Ins.m_CombatData.m_Mode == LevelMode.Challenge || Singleton<DataCenter>.Ins.m_CombatData.m_Mode == LevelMode.Arena)) || !TutorialExperienceGuide.ms_bCanUseSkillNow)
        {
            return;
        }
        for (int i = 0; i < SkillBtnList.Count; i++)
        {
            // Only an enabled button casts, so buttons locked by cooldown or death do nothing
            // here.
            if (SkillBtnList[i] == go && SkillBtnList[i].GetComponent<UIButton>().isEnabled)
            { CastSkill(i); break; }
        }
    }
    private void OnFinalSkillBtnClicked(GameObject go)
    {
        // Passes 0, the player-side path of CastFinalSkill.
        CastFinalSkill(0);
    }
    private void OnPauseBtnClicked(GameObject go)
    {
        UiFactory.Ins.ShowModalUI(UiPrefabName.BattlePausePanel);
    }
    /// <summary>
    /// Ons the speed up button clicked.
    /// 加速按钮
    /// </summary>
    /// <param name="go">Go.</param>
    private void OnSpeedUpBtnClicked(GameObject go)
    {
        if (!SpeedUpBtn.activeSelf)
        {
            return;
        }

        try
        {
            // Refused only when both the corps level and the VIP level are below their thresholds.
            // With thresholds 20 and 3, a level 25 player with VIP 0 passes.
            if (Singleton<DataCenter>.Ins.m_PlayerData._CorpsLevel < LevelSpeedUpLevel &&
                Singleton<DataCenter>.Ins.m_PlayerData.VIPLevel < LevelSpeedUpVipLevel)
            {

                BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopNormal, MsgAlertType.kMsgSecondAlert, new CombatEventData(210000143));
                return;
            }
        }catch(Exception ex){
            DebugEx.Info (ex.ToString ());
        }


        // Switches between normal speed and the configured scale; the label text is fixed as "x2"
        // or "x1" whatever the scale is.
        if (Time.timeScale == 1f)
        {
            Time.timeScale = speedUpTimeScale;
            SpeedUpBtn.GetComponentInChildren<UILabel>().text ="x2";
        }
        else
        {
            Time.timeScale = 1f;
            SpeedUpBtn.GetComponentInChildren<UILabel>().text = "x1";
        }

        //记录timeScale
        Singleton<DataCenter>.Ins.m_CombatData.preTimeScale = Time.timeScale;
    }

	/// <summary>
	/// 点击自动战斗按钮
	/// </summary>
	/// <param name="go">Go.</param>
	private void OnAutoCombatBtnClicked(GameObject go)
	{
		// Flips the shared auto flag, which also gates role selection, rejection blinks and skill
		// clicks.
		Singleton<DataCenter>.Ins.m_PlayerData.IsAutoMode = !Singleton<DataCenter>.Ins.m_PlayerData.IsAutoMode;
        this.RefreshAutoCombatNode();


	}
    /// <summary>
    /// In auto mode the button is highlighted with a yellow label and the collider on its parent is
    /// enabled; otherwise it is greyed, its label turns grey and that collider is disabled.
    /// </summary>
    void RefreshAutoCombatNode()
    {
        if (Singleton<DataCenter>.Ins.m_PlayerData.IsAutoMode)
        {
            GameAutoCombatBtn.UpdateColor(true, true);
            GameAutoCombatBtn.transform.parent.GetComponent<BoxCollider>().enabled = true;
            AutuCombatLabel.gameObject.SetActive(true);
            GameAutoCombatBtn.transform.FindChild("Label").GetComponent<UILabel>().color = Color.yellow;
        }
        else
        {
            GameAutoCombatBtn.UpdateColor(false, true);
            GameAutoCombatBtn.transform.parent.GetComponent<BoxCollider>().enabled = false;
            AutuCombatLabel.gameObject.SetActive(false);
            GameAutoCombatBtn.transform.FindChild("Label").GetComponent<UILabel>().color = Color.grey;
        }
    }

    /// <summary>
    /// Challenge, Yuanzheng and Arena leave the pause button as it is. In Normal mode the level's
    /// content entry is looked up with ID + 400000, so level 1203 uses key 401203. A missing entry
    /// shows the button, LevelFloor 1 or below hides it, and any other mode shows it.
    /// </summary>
    void setGamepauseBtnState()
    {
        if (Singleton<DataCenter>.Ins.m_CombatData.m_Mode == LevelMode.Challenge)
        {
            return;
        }
        else if (Singleton<DataCenter>.Ins.m_CombatData.m_Mode == LevelMode.Yuanzheng)
        {
            return;
        }
        else if (Singleton<DataCenter>.Ins.m_CombatData.m_Mode == LevelMode.Arena)
        {
            return;
        }
        else if (Singleton<DataCenter>.Ins.m_CombatData.m_Mode == LevelMode.Normal)
        {
            int lvlId = Singleton<DataCenter>.Ins.m_CombatData.m_LevelConfig.ID;
            LevelContentConfig lvlConfig=Singleton<ConfigMG>.Ins.m_LevelContentTable.GetConfigByKey(lvlId + 400000);
            if (null == lvlConfig)
            {
                gamePauseBtn.SetActive(true);
                return;
            }
            if (lvlConfig.LevelFloor <= 1)
            {
                gamePauseBtn.SetActive(false);
            }
            else 
            {
                gamePauseBtn.SetActive(true);
            }

        }
        else 
        {
            gamePauseBtn.SetActive(true);
        }

    }


    /// <summary>
    /// Same Normal-mode rule as the pause button: hidden when LevelFloor is 1 or below, shown when
    /// the entry is missing or in any other mode.
    /// </summary>
    void setSpeedUpBtnState()
    {


      
        if (Singleton<DataCenter>.Ins.m_CombatData.m_Mode == LevelMode.Normal)
        {
            int lvlId = Singleton<DataCenter>.Ins.m_CombatData.m_LevelConfig.ID;
            LevelContentConfig lvlConfig = Singleton<ConfigMG>.Ins.m_LevelContentTable.GetConfigByKey(lvlId + 400000);
            if (null == lvlConfig)
            {
                SpeedUpBtn.SetActive(true);
                return;
            }
            if (lvlConfig.LevelFloor <= 1)
            {
                SpeedUpBtn.SetActive(false);
            }
            else
            {
                SpeedUpBtn.SetActive(true);
            }

        }
        else
        {
            SpeedUpBtn.SetActive(true);
        }

    }


    /// <summary>
    /// All three settings are parsed from strings; a value that does not parse throws, and Start
    /// does not catch it.
    /// </summary>
    void getSpeedUpTimeScale()
    {
        string speedUpS = Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("LevelSpeedUp").Value;
        speedUpTimeScale = float.Parse(speedUpS);

        string levelSpeedUpVipLevel = Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("LevelSpeedUpVipLevel").Value;
        LevelSpeedUpVipLevel = int.Parse(levelSpeedUpVipLevel);

        string levelSpeedUpLevel = Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("LevelSpeedUpLevel").Value;
        LevelSpeedUpLevel = int.Parse(levelSpeedUpLevel);
    }
}
