/*
 * Animates a hero's level and experience bar after a level ends. RollCorpsLvProgressBar reads the
 * hero's combat result, sets the bar to its starting fill, and tweens expGained, which Update
 * copies into the label every frame. PlayCorpsLvProgressBarAnim and OnLevelUpped then call each
 * other. For each level gained, the bar fills to 1, resets and raises the level text. A last tween
 * fills the bar to the final fraction and OnLevelUpFinish fires _FinishedLvUpDele.
 */
using UnityEngine;
using System;
using Holoville.HOTween;

public class LevelFinishedHeroLvUpLogic : RoleHeadIamgeAnimation
{
    public UISlider HeroLvProgressBar;
    public UILabel HeroExpLabel;
    public UILabel HeroLvLabel;
	/// <summary>
	/// Optional callback, raised once the bar reaches its final fill.
	/// </summary>
	public System.Action _FinishedLvUpDele;
    public int expGained=0;

    private RoleData _role;
    private float _finalPercent;
    private int _levelUpTimes;
    private int _curLv;
	private ActorData _Combatactdata;

	private int _levelConfigId;

    private GameObject lvUpEffectPrefab;

    private void Awake()
    {
        lvUpEffectPrefab = Singleton<InputOutputMG>.Ins.LoadResource("Effect/prefab/levelup"); 
    }

    void Update()
    {      
        HeroExpLabel.text ="+"+ expGained.ToString();
    }

    public void RollCorpsLvProgressBar(RoleData role,int levelConfigid)
    {
        _role = role;

		_levelConfigId = levelConfigid;
		_Combatactdata = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas [role.heroID];

        int levelNeedExp = UnityUtility.GetRoleLevelUpExpNeeded(_Combatactdata._TargetLevel);

        // The experience needed for the current level is keyed by 110000000 plus the level, so
        // level 5 reads key 110000005. The starting fill is exptub divided by that amount.
        int configKey = 110000000 + role._Level;
        int levelConfigExp = Singleton<ConfigMG>.Ins.m_ActorExpTable.GetConfigByKey(configKey).LevelExp;

        float initPercent = (float)(role.exptub) / (float)levelConfigExp;
		_finalPercent = (float)(_Combatactdata._TargetExp) / (float)levelNeedExp;  

		// A difference of zero or less sends PlayCorpsLvProgressBarAnim straight to the final
		// tween.
		_levelUpTimes = _Combatactdata._TargetLevel-role._Level;

        HeroLvProgressBar.sliderValue = initPercent;

		string bundleName = Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey ("WaveDirectory").Value;

		string assetName = "sound_addexp";
		
		SoundManager.Ins.PlayAudio(bundleName+"/"+assetName, true);

        HeroLvProgressBar.gameObject.SetActive(true);
        HeroLvLabel.text = role._Level.ToString();
        _curLv = role._Level;

        int expGride = 0;

        if(_levelConfigId == 0)
        {
            if(Singleton<DataCenter>.Ins.m_CombatData!=null&&Singleton<DataCenter>.Ins.m_CombatData.m_LevelConfig!=null)
            {
                expGride = Singleton<DataCenter>.Ins.m_CombatData.m_LevelConfig.Exp;
            }
            else
            {
                DebugEx.Error("DataCenter.Ins.m_CombatData is null");
            }
        }
        else
        {
            expGride = Singleton<ConfigMG>.Ins.m_LevelTable.GetConfigByKey(_levelConfigId).Exp;
        }
        // The duration matches the bar chain: 0.5 s for each level gained plus 0.5 s for the last
        // fill. Two level-ups give 1.5 s, so the counter and the bar finish together.
        HOTween.To(this,0.5f*_levelUpTimes+0.5f,new TweenParms().Prop("expGained",expGride));
        PlayCorpsLvProgressBarAnim(_role);
        
    }

    public void PlayCorpsLvProgressBarAnim(RoleData role)
    {
		if (_levelUpTimes > 0) 
		{
			HOTween.To(HeroLvProgressBar, 0.5f, new TweenParms().Prop("sliderValue", 1f).OnComplete(OnLevelUpped));
		} 
		else 
		{
			HOTween.To(HeroLvProgressBar, 0.5f, new TweenParms().Prop("sliderValue", _finalPercent).OnComplete(OnLevelUpFinish));
		}
       
    }

    public void OnLevelUpped(TweenEvent uitween)
    {
        _levelUpTimes--;
        HeroLvProgressBar.sliderValue = 0;

        // The level-up effect is added only on the last level gained.
        if (_levelUpTimes == 0)
        {
            NGUITools.AddChild(this.gameObject, lvUpEffectPrefab);
        }

        _curLv++;
        HeroLvLabel.text = (int.Parse(HeroLvLabel.text) + 1).ToString();

		string bundleName = Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey ("WaveDirectory").Value;
		string assetName = "sound_level";
		
		SoundManager.Ins.PlayAudio(bundleName+"/"+assetName, false);

        PlayCorpsLvProgressBarAnim(_role);
    }

    public void OnLevelUpFinish(TweenEvent uitween)
    {
		if (_FinishedLvUpDele != null) {
						_FinishedLvUpDele ();
				}
    }
  


}
