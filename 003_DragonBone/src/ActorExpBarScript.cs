/*
 * Animates an actor's experience bar from the stored exp and level toward the target level and exp
 * held on ActorData. updateExp turns both ends into fractions of each level's requirement from the
 * exp table. continueAnim then runs one full-bar tween per level gained, and OnPlayerLeveled
 * resets the bar and calls continueAnim again. A final tween stops at the target fraction.
 * finishAnimation then writes the target values into the role data and, one second later, reports
 * completion and hides the bar.
 */
using UnityEngine;
using Holoville.HOTween;

public class ActorExpBarScript : MonoBehaviour
{
    #region Public Members
    public UISlider actorExpSlider;
    public UISprite initExpForeground;
    public UILabel xpLabel;
    #endregion

    #region Private Members
    private ActorData _actData;
    private float _currentPercent;
    private float _finalPercent;
    /// <summary>
    /// Levels still to cross; each full-bar tween uses up one.
    /// </summary>
    private int _levelTimes;
    #endregion

    #region Const Member

    #endregion

    #region Private Function

    /// <summary>
    /// Static, so every bar shares it: the add-exp sound starts only while it is false, and the
    /// first bar to animate sets it.
    /// </summary>
    public static bool isplayed = false;
    #endregion

    #region Public Function
    public void Start()
    {
        transform.localPosition = new Vector3(-50, 0, 0);
    }

    public void updateExp(ActorData anActdata)
    {
        _actData = anActdata;
        RoleData dateToUse = anActdata._OriginDatas;
        
        int currentExp = dateToUse.exptub;
        int currentLevel = dateToUse._Level;
        int commonLevelToExpflag = 110000000;

        // calc the required exp
        int expFlagActual = commonLevelToExpflag + _actData._TargetLevel;
        int requiredExpFinal = Singleton<ConfigMG>.Ins.m_ActorExpTable.GetConfigByKey(expFlagActual).LevelExp;

        int expFlagCurrentActual = commonLevelToExpflag + currentLevel;
        int requiredExpCurrent = Singleton<ConfigMG>.Ins.m_ActorExpTable.GetConfigByKey(expFlagCurrentActual).LevelExp;


        // Fractions of a level: 30 of 120 exp gives 0.25 now, and the target fraction uses the
        // target level's requirement. Going from level 3 to 5 makes _levelTimes 2.
        _currentPercent = currentExp * 1.0f / requiredExpCurrent;
        _finalPercent = _actData._TargetExp * 1.0f / requiredExpFinal;
        _levelTimes = _actData._TargetLevel - dateToUse._Level;

        startAnimation();
        this.xpLabel.text = "XP + " + _actData._expToAdd.ToString();
    }

    private void startAnimation()
    {
        this.actorExpSlider.sliderValue = this._currentPercent;

        Vector3 tmpscale = initExpForeground.transform.localScale;
        // A zero fraction hides the initial foreground; otherwise its x scale is 100 times the
        // fraction, so 0.25 gives 25.
        if(_currentPercent == 0)
        {
            initExpForeground.gameObject.SetActive(false);
        }
        else
        {
            initExpForeground.transform.localScale = new Vector3(100 * _currentPercent , tmpscale.y , tmpscale.z);
        }
        
        continueAnim();
    }

    private void continueAnim()
    {
        if (!isplayed)
        {
            string musicpath = Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("WaveDirectory").Value;
            string musicname = "sound_addexp";
            SoundManager.Ins.PlayAudio(musicpath + "/" + musicname, true);
            isplayed = true;
        }

        if (_levelTimes > 0)
        {
            // SpeedBased makes the 1 a speed, so the slider climbs one full bar per second and
            // each finished climb calls OnPlayerLeveled.
            HOTween.To(actorExpSlider, 1,
                    new TweenParms()
                        .Prop("sliderValue", 1f)
                        .SpeedBased(true)
                        .OnComplete(OnPlayerLeveled));
        }
        else
        {
            HOTween.To(actorExpSlider, 1,
                    new TweenParms()
                        .Prop("sliderValue", this._finalPercent)
                        .SpeedBased(true)
                        .OnComplete(finishAnimation));
        }
    }

    private void OnPlayerLeveled()
    {
        _levelTimes--;
        // Empty the bar and hide the initial foreground so the next level's tween starts from
        // zero.
        this.actorExpSlider.sliderValue = 0;
        this.initExpForeground.gameObject.SetActive(false);
        ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_Action_Select, _actData._Uid);

        string musicpath = Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("WaveDirectory").Value;
        string musicname = "sound_level";
        SoundManager.Ins.PlayAudio(musicpath + "/" + musicname, false);

        Vector3 effectPos = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[_actData._Uid]._Transform.position;
        effectPos.z -= 1;
        Object LevelUpEffect = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Effect/prefab/levelup");
        GameObject go = Instantiate(LevelUpEffect, effectPos, Quaternion.identity) as GameObject;
        ActorUtility.AdjustEffectPos(go, Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[_actData._Uid]._Transform.gameObject, 1);
        continueAnim();
    }

    private void finishAnimation()
    {
        // Write the target exp and level into the role data before the delayed completion event.
        _actData._OriginDatas.exptub = _actData._TargetExp;
        _actData._OriginDatas._Level = _actData._TargetLevel;
        Invoke("_SendToSystem", 1);
    }

    private void _SendToSystem()
    {
        ClientLogic.Ins.SendEventToLogic(CombatEvent.UI_Finish_Exp_Bar, _actData._Uid);
        this.gameObject.SetActive(false);
    }
    #endregion
}
