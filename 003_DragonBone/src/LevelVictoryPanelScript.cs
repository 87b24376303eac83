/*
 * Runs the victory panel shown after a level. Start localizes the labels, fills in the time, exp
 * and corps level, starts one hero level-up animation per chosen role, and spawns a victory effect
 * every second. When every hero slot has reported back through OnFinishedLvUp, reward items are
 * added one by one, and OnFinishedReward then unlocks closing and broadcasts the new levels. A
 * second path, the corps progress bar (RollCorpsLvProgressBar, PlayCorpsLvProgressBarAnim,
 * OnLevelUpped, OnLevelUpFinish), animates level by level and ends the same way. SetToMopUpMode
 * switches the panel to its mop-up variant and must run before Start.
 */
using UnityEngine;
using System.Collections;
using Holoville.HOTween;
using Holoville.HOTween.Core;
using System.Collections.Generic;

public class LevelVictoryPanelScript : MonoBehaviour
{

    #region innerData
    /// <summary>
    /// Set only by SetToMopUpMode; it switches InitInformation, _UpdateInformation and
    /// OnCloseVictoryPanel between their normal and mop-up branches.
    /// </summary>
    private bool _IsMopupMode = false;
    /// <summary>
    /// Starts true so OnClick ignores clicks until OnFinishedReward or OnLevelUpFinish clears it.
    /// </summary>
    private bool isLocked = true;
    /// <summary>
    /// Fill fraction of the corps bar at the post-combat level, computed in RollCorpsLvProgressBar
    /// and used as the target of the last bar tween.
    /// </summary>
    private float _finalPercent;
    /// <summary>
    /// Corps levels still to animate; each full-bar tween is chosen while this is above zero, and
    /// OnLevelUpped counts it down.
    /// </summary>
    private int _levelUpTimes;
    /// <summary>
    /// Public so HOTween can tween it by property name; it keeps growing across the successive
    /// level segments of the corps bar.
    /// </summary>
    public int expGained = 0;
    public UnityEngine.GameObject[] starSprite;
    public UILabel difficult;
    public UILabel timePassed;
    public UILabel killedCount;
    public UILabel expGainedLabel;
    public UILabel difficultMopupLebel;
    public UnityEngine.GameObject GOItemsRoot;
    public UnityEngine.GameObject PrefabVictoryEffect;
    public UISlider CorpsLvProgressBar;
    public UILabel CorpsLvProgressLabel;
    public UILabel CorpsLvLevelLabel;
    public UnityEngine.GameObject NormalLevelContentGO;
    public UnityEngine.GameObject MopupLevelContentGO;
    public LevelFinishedHeroLvUpLogic[] m_HeroLvUpLogiclist;
    public UILabel _CorpsLvLevelLabel;
    public UILabel _CorpsExpLaber;
    public UILabel _timePassedLaber;
    public UnityEngine.GameObject TimeContent;
    public UILabel ClickToContinueLabel;
    #region localize label
    public UILabel CropsLevelLabel;
    public UILabel ExpLabel;
    public UILabel PassTimeLabel;
    #endregion
    /// <summary>
    /// Zero unless SetToMopUpMode set it, in which case InitInformation falls back to the combat
    /// data's own level config.
    /// </summary>
    private int _levelConfigId;
    /// <summary>
    /// Number of hero slots that have reported finishing; OnFinishedLvUp compares it with the
    /// chosen role count.
    /// </summary>
    private int _heroLvFinishedCount = 0;
    #endregion

    #region UIFunction
    private int _displayedRateCount = 3;

    public void OnDestroy ()
    {
        EventMG.SysEvent.PostEvent (SysEventType.UISys_DisableUI, PanelType.LevelWin, null, EventHandleType.InUpdate);
    }

    /// <summary>
    /// The labels are localized before the values are filled. The effect coroutine is started by
    /// its name string, so it can only be stopped by that same name.
    /// </summary>
    public void Start ()
    {
        ClickToContinueLabel.text = Localization.Localize ("prefabs_52_01");
        CropsLevelLabel.text = Localization.Localize ("prefabs_53_01");
        ExpLabel.text = Localization.Localize ("prefabs_53_02");
        PassTimeLabel.text = Localization.Localize ("prefabs_53_03");

        InitInformation ();
        UpdateHeroHeadAnimation ();

        StartCoroutine ("_ShowEffect");
        EventMG.SysEvent.PostEvent (SysEventType.UISys_EnableUI, PanelType.LevelWin, EventHandleType.Immediately, EventHandleType.InUpdate);
    }


    public  IEnumerator  _ShowEffect ()
    {
        // Loops without end, spawning one effect per second; it stops only when the coroutine is
        // stopped or the panel's GameObject is destroyed.
        while (true) {
            // Uses the integer overload of Random.Range, so x is a whole number from -400 to 399
            // and y from -300 to 299. The z of -50 is applied in the panel's local space.
            float x = Random.Range (-400, 400);
            float y = Random.Range (-300, 300);
            Vector3 vpos = new Vector3 (x, y, -50);	
            GameObject go = Instantiate (PrefabVictoryEffect) as GameObject;
            go.transform.parent = this.gameObject.transform;					
            go.transform.localPosition = vpos;
            go.transform.localScale = new Vector3 (1, 1, 1);
            yield return new WaitForSeconds (1.0f);
                    
        }
    }



    /// <summary>
    /// Pairs slot i with chosen role i. Slots beyond the role count are hidden and reset. Each
    /// shown slot gets OnFinishedLvUp as its finished callback before its exp roll is started with
    /// that hero's role data and the level id.
    /// </summary>
    private void UpdateHeroHeadAnimation ()
    {
        if (m_HeroLvUpLogiclist == null || m_HeroLvUpLogiclist.Length == 0) {
            return;
        }
        for (int i = 0; i < m_HeroLvUpLogiclist.Length; i++) {
            if (i < DataCenter.Ins.choosedRole.Count) {
                m_HeroLvUpLogiclist [i].gameObject.SetActive (true);
                m_HeroLvUpLogiclist [i].createItemAnimationGO (DataCenter.Ins.choosedRole [i].heroID, DataCenter.Ins.choosedRole [i].GetQuality (), DataCenter.Ins.choosedRole [i].GetEvoloveStar ());
                m_HeroLvUpLogiclist [i]._FinishedLvUpDele = OnFinishedLvUp;
                m_HeroLvUpLogiclist [i].RollCorpsLvProgressBar (DataCenter.Ins.m_PlayerData.m_RoleDatas [DataCenter.Ins.choosedRole [i].heroID], _levelConfigId);

            } else {
                m_HeroLvUpLogiclist [i].gameObject.SetActive (false);
                m_HeroLvUpLogiclist [i].ResetItemAnimationData ();
            }
        }
    }

    /// <summary>
    /// Called once per hero slot; only the call that brings the count up to the number of chosen
    /// roles goes further. With three roles, the first two calls return early and the third starts
    /// the reward items, stops the looping exp sound and resets the counter to zero.
    /// </summary>
    private void OnFinishedLvUp ()
    {
        _heroLvFinishedCount++;
        if (_heroLvFinishedCount != DataCenter.Ins.choosedRole.Count) {
            return;
        }
            
        StartCoroutine ("_AddRewardItems");
        string audioPath = ConfigMG.Ins.m_SettingTable.GetConfigByKey ("WaveDirectory").Value + "/" + "sound_addexp";
        SoundManager.Ins.StopAudio (audioPath);
        _heroLvFinishedCount = 0;
    }

    /// <summary>
    /// Returns without changes when there is no combat data. A non-zero level id from mop-up mode
    /// takes priority over the combat data's level config for the kingdom exp shown.
    /// </summary>
    public void InitInformation ()
    {
        if (DataCenter.Ins.m_CombatData == null) {
            return;
        }
        if (!_IsMopupMode) {
            TimeContent.SetActive (true);
            CombatData combatData = DataCenter.Ins.m_CombatData;
            // TimeParser returns two parts, which fill the two placeholders of the localized
            // passing-time format.
            string[] timetemp = TimeParser.updateTimeLabel (combatData.secondUsed);
            _timePassedLaber.text = string.Format (Localization.instance.Get ("LEVEL_PANEL_PASSING_TIME"), timetemp [0], timetemp [1]);
        }
        if (_levelConfigId != 0) {
            
            _CorpsExpLaber.text = "+" + ConfigMG.Ins.m_LevelTable.GetConfigByKey (_levelConfigId).KingdomExp.ToString ();
        } else {
            
            _CorpsExpLaber.text = "+" + DataCenter.Ins.m_CombatData.m_LevelConfig.KingdomExp.ToString ();
        }

        _CorpsLvLevelLabel.text = "Lv" + DataCenter.Ins.m_CombatData.m_CorpsLevel.ToString ();



    }

    /// <summary>
    /// Shows either the normal or the mop-up block. A mode other than the three handled here leaves
    /// the difficulty label unchanged.
    /// </summary>
    public void _UpdateInformation ()
    {
        if (DataCenter.Ins.m_CombatData == null) {

            return;
        }
        if (!_IsMopupMode) {
            NormalLevelContentGO.SetActive (true);
            CombatData combatData = DataCenter.Ins.m_CombatData;
            switch (combatData.m_Mode) {
            case LevelMode.Normal:
                difficult.text = Localization.instance.Get ("LEVEL_DIFFICULT_NORMAL");
                break;
            case LevelMode.Elite:
                difficult.text = Localization.instance.Get ("LEVEL_DIFFICULT_ELITE");
                break;
            case LevelMode.Legend:
                difficult.text = Localization.instance.Get ("LEVEL_DIFFICULT_EPIC");
                break;
            }

            string[] timetemp = TimeParser.updateTimeLabel (combatData.secondUsed);
            timePassed.text = string.Format (Localization.instance.Get ("LEVEL_PANEL_PASSING_TIME"),
                timetemp [0], timetemp [1]);
            killedCount.text = combatData.killed.ToString ();
        } else {
            MopupLevelContentGO.SetActive (true);
            CombatData combatData = DataCenter.Ins.m_CombatData;
            switch (combatData.m_Mode) {
            case LevelMode.Normal:
                difficultMopupLebel.text = Localization.instance.Get ("LEVEL_DIFFICULT_NORMAL");
                break;
            case LevelMode.Elite:
                difficultMopupLebel.text = Localization.instance.Get ("LEVEL_DIFFICULT_ELITE");
                break;
            case LevelMode.Legend:
                difficultMopupLebel.text = Localization.instance.Get ("LEVEL_DIFFICULT_EPIC");
                break;
            }
            // The mop-up exp is looked up by _levelConfigId, so SetToMopUpMode must already have
            // supplied a valid id.
            expGainedLabel.text = ConfigMG.Ins.m_LevelTable.GetConfigByKey (_levelConfigId).Exp.ToString ();
        }


    }


    /// <summary>
    /// Waits 0.3 s before each reward item, so n items take about 0.3·n s. The slot prefab is
    /// loaded again for every item. When there are no reward items, it goes straight to
    /// repositioning the grid and OnFinishedReward.
    /// </summary>
    private IEnumerator _AddRewardItems ()
    {

        CombatData com = DataCenter.Ins.m_CombatData;
        foreach (Cmd.ItemData_Response itemData in com.rewardItem) {
            yield return new WaitForSeconds (0.3f);
            GameObject prefabItem = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab ("Prefab/UI/LevelUIs/LevelVictory/LevelItemSlot", typeof(GameObject)) as GameObject;
            GameObject go = NGUITools.AddChild (GOItemsRoot, prefabItem, true);
                    
            AwardItemSlot sc = go.GetComponent<AwardItemSlot> ();
            sc.SetItemByConfig (itemData.templateidx, true, default(Vector3), itemData.itemnum);
                    
                  
        }
            

        UIGrid g = GOItemsRoot.GetComponent<UIGrid> ();
        g.Reposition ();
        OnFinishedReward ();
    }

    /// <summary>
    /// Unlocks closing. It broadcasts each chosen hero's target level and exp from the combat actor
    /// data, then the corps level, exp and energy. OnLevelUpFinish sends the same broadcasts on the
    /// corps-bar path.
    /// </summary>
    private void OnFinishedReward ()
    {
        isLocked = false;
        foreach (RoleData heroData in DataCenter.Ins.choosedRole) {
            ActorData tempData = DataCenter.Ins.m_CombatData.m_CombatActorDatas [heroData.heroID];
            NotificationMG.Ins.Broadcast<int,int,int> (AllEvent.Role_LevelUp, heroData.heroID, tempData._TargetLevel, tempData._TargetExp);
        }
        NotificationMG.Ins.Broadcast<int,int,int> (AllEvent.Mercenary_Group_Lv_Up, DataCenter.Ins.m_CombatData.m_CorpsLevel, DataCenter.Ins.m_CombatData.m_CorpsExp, DataCenter.Ins.m_CombatData.m_Energy);

    }

    /// <summary>
    /// Tween callback that shows the first rank stars and hides the rest. With rank 2 and three
    /// stars, stars 0 and 1 are activated and star 2 is hidden.
    /// </summary>
    public void OnRateDisplayed (UITweener uitween)
    {

        int i = 0;
        _displayedRateCount = DataCenter.Ins.m_CombatData.rank;
            
        foreach (GameObject go in starSprite) {
            if (i < DataCenter.Ins.m_CombatData.rank)
                go.SetActive (true);
            else
                go.SetActive (false);
            i++;
                
        }
            
    }

    public void OnHeroExpLabelDisplayed (UITweener uitween)
    {
        StartCoroutine ("_AddRewardItems");
                    
    }



    public void OnDisplayedRate ()
    {
        _displayedRateCount--;
        CameraMove.PlayUICamera (0);
    }
        
    /// <summary>
    /// Starts the bar at the player's pre-combat level and exp, and derives the end fill and
    /// level-up count from the combat data. Example: player level 5 with 200 of 1000 exp and combat
    /// level 7 with 300 of 1500 exp give a start of 0.2, _finalPercent 0.2 and _levelUpTimes 2.
    /// </summary>
    public void RollCorpsLvProgressBar ()
    {
        int UpCorpsExpNeason = UnityUtility.GetCorpsLevelUpExpNeeded (DataCenter.Ins.m_CombatData.m_CorpsLevel);//取得升级所需经验
        int UpCorpsExpNeason1 = UnityUtility.GetCorpsLevelUpExpNeeded (DataCenter.Ins.m_PlayerData._CorpsLevel);//取得升级所需经验
        float finalPercent1 = DataCenter.Ins.m_PlayerData._CorpsExp * 1.0f / UpCorpsExpNeason1;
        _finalPercent = DataCenter.Ins.m_CombatData.m_CorpsExp * 1.0f / UpCorpsExpNeason;
        _levelUpTimes = DataCenter.Ins.m_CombatData.m_CorpsLevel - DataCenter.Ins.m_PlayerData._CorpsLevel;

        CorpsLvProgressBar.sliderValue = finalPercent1;

        string audioPath = ConfigMG.Ins.m_SettingTable.GetConfigByKey ("WaveDirectory").Value + "/" + "sound_addexp";
        // The exp sound loops until OnLevelUpFinish or OnFinishedLvUp stops it.
        SoundManager.Ins.PlayAudio (audioPath, true);
        CorpsLvProgressBar.gameObject.SetActive (true);

        // The label holds a bare number because PlayCorpsLvProgressBarAnim and OnLevelUpped read
        // it back with int.Parse.
        CorpsLvLevelLabel.text = DataCenter.Ins.m_PlayerData._CorpsLevel.ToString ();

        PlayCorpsLvProgressBarAnim ();
    }


    public void PlayCorpsLvProgressBarAnim ()
    {//显示出来的经验（当前等级经验）
        // The exp added for this segment depends on which level the bar currently shows.
        // Continuing the example: at level 5 it adds 1000−200=800, at level 6 it adds the full
        // requirement of level 6, and at level 7 it adds the combat exp of 300. When the level did
        // not change, it adds only the exp difference.
        int BarCurrentLevel = int.Parse (CorpsLvLevelLabel.text);
		
        int num = 0;
        if (DataCenter.Ins.m_CombatData.m_CorpsLevel == DataCenter.Ins.m_PlayerData._CorpsLevel) {
            num = DataCenter.Ins.m_CombatData.m_CorpsExp - DataCenter.Ins.m_PlayerData._CorpsExp;
        } else if (BarCurrentLevel == DataCenter.Ins.m_PlayerData._CorpsLevel) {
            num = UnityUtility.GetCorpsLevelUpExpNeeded (DataCenter.Ins.m_PlayerData._CorpsLevel) - DataCenter.Ins.m_PlayerData._CorpsExp;
        } else if (BarCurrentLevel == DataCenter.Ins.m_CombatData.m_CorpsLevel) {
            num = DataCenter.Ins.m_CombatData.m_CorpsExp;
        } else {
            num = UnityUtility.GetCorpsLevelUpExpNeeded (BarCurrentLevel);
        }
        // The target is fixed from expGained at call time, so each segment's tween adds on top of
        // the value reached by the previous one.
        HOTween.To (this, 0.5f, new TweenParms ().Prop ("expGained", expGained + num));
        // While level-ups remain, the bar fills to 1.0 and OnLevelUpped continues the chain. The
        // last segment tweens to _finalPercent and ends in OnLevelUpFinish.
        if (_levelUpTimes > 0) {
			
            HOTween.To (CorpsLvProgressBar, 0.5f, new TweenParms ().Prop ("sliderValue", 1.0f).OnComplete (OnLevelUpped));
        } else {
            HOTween.To (CorpsLvProgressBar, 0.5f, new TweenParms ().Prop ("sliderValue", _finalPercent).OnComplete (OnLevelUpFinish));
        }
    }

    /// <summary>
    /// Empties the bar, raises the shown level by one and plays the level sound once without
    /// looping, then runs the next segment.
    /// </summary>
    public void OnLevelUpped (TweenEvent uitween)
    {
        _levelUpTimes--;
        CorpsLvProgressBar.sliderValue = 0;
        CorpsLvLevelLabel.text = (int.Parse (CorpsLvLevelLabel.text) + 1).ToString ();
        string audioPath = ConfigMG.Ins.m_SettingTable.GetConfigByKey ("WaveDirectory").Value + "/" + "sound_level";
        SoundManager.Ins.PlayAudio (audioPath, false);

        PlayCorpsLvProgressBarAnim ();
    }

    /// <summary>
    /// Stops the looping exp sound started in RollCorpsLvProgressBar, unlocks closing and sends the
    /// level broadcasts.
    /// </summary>
    public void OnLevelUpFinish (TweenEvent uitween)
    {
        isLocked = false;
        string audioPath = ConfigMG.Ins.m_SettingTable.GetConfigByKey ("WaveDirectory").Value + "/" + "sound_addexp";
        SoundManager.Ins.StopAudio (audioPath);
        foreach (RoleData heroData in DataCenter.Ins.choosedRole) {
            ActorData tempData = DataCenter.Ins.m_CombatData.m_CombatActorDatas [heroData.heroID];
            NotificationMG.Ins.Broadcast<int,int,int> (AllEvent.Role_LevelUp, heroData.heroID, tempData._TargetLevel, tempData._TargetExp);
        }
        NotificationMG.Ins.Broadcast<int,int,int> (AllEvent.Mercenary_Group_Lv_Up, DataCenter.Ins.m_CombatData.m_CorpsLevel, DataCenter.Ins.m_CombatData.m_CorpsExp, DataCenter.Ins.m_CombatData.m_Energy);
    }

    public void OnShakeCamera (UITweener uitween)
    {
        CameraMove.PlayUICamera (0);
    }

    /// <summary>
    /// Clicks do nothing while isLocked is still true.
    /// </summary>
    public void OnClick ()
    {
        if (!isLocked) {
            OnCloseVictoryPanel ();
                    
        }
                
    }

    /// <summary>
    /// In mop-up mode the panel is only hidden. Otherwise the level manager also moves to
    /// FinishOneLevel.
    /// </summary>
    void OnCloseVictoryPanel ()
    {
        UiFactory.Ins.UnshowUI (gameObject);
        if (!_IsMopupMode) {
            LevelMG.Ins.SwitchToLevelState (LevelState.FinishOneLevel);
        }

    }

    /// <summary>
    /// Must be called before Start so that InitInformation already sees mop-up mode and the level
    /// id.
    /// </summary>
    public void SetToMopUpMode (int levelConfigId)
    {
        _IsMopupMode = true;
        _levelConfigId = levelConfigId;
                
    }

    #endregion


}
