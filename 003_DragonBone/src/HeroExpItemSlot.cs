/*
 * Drives one hero slot in the experience-potion panel. It fills in the portrait, name, type,
 * stars, level and experience bar from player role data, and lets the player feed the currently
 * selected potion to the hero by tapping or holding. A tap broadcasts a use notice and sends a
 * consume request for one item at once. A hold broadcasts a notice every 0.2 s after the first
 * second and counts each reported success, then sends one request for the total when the hold
 * ends, fails or turns into a vertical drag. Each success reported through the client-use event
 * recomputes the final level and experience and chains HOTween bar animations, one segment per
 * level gained, ending at the final fill. The selected potion type is a static on HeroExpLogic,
 * shared by all slots and polled every frame.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Holoville.HOTween;

public class HeroExpItemSlot : MonoBehaviour
{
    public UITexture Texture; //显示头像icon
    public UITexture BgTexture;
    public UISprite HeroQualitySprite;
    public UILabel HeroName; //显示名字
    public UISprite HeroTypeSprite; //显示英雄类型(力量、敏捷、智力)
    public UILabel HeroDegreeLabel; //显示等级
    public UISlider heroExpNumBar;//显示英雄经验进度条
    public GameObject stars;//星星挂载点

    /// <summary>
    /// setStars indexes this list from 0 up to UIGlobalData.ms_iHeroStarMaxNum, so it needs at
    /// least that many entries.
    /// </summary>
    public List<Transform> m_goStarList;
    public Vector3 m_vecStarCenter;
    public float m_fStarInterval;

    public int heroID;
    public HeroExpData currentHeroData;
    public UILabel m_lblItemNum;
    public GameObject m_goSelectImg;
    /// <summary>
    /// Successes counted during the current hold; sent as a single request when the hold ends and
    /// zeroed by ResetExpDrugIconBtnState.
    /// </summary>
    int m_iUseExpDrugNum = 0;
	/// <summary>
	/// Set when a hold release has already sent its request, so the next click on the icon is
	/// ignored once instead of using another potion.
	/// </summary>
	bool m_isPressToUp = false;

	EHeroExpDrugIconBtnState m_eHeroIconBtnState = EHeroExpDrugIconBtnState.EN_HEDIBS_NONE;
	/// <summary>
	/// -1 means no press. The hold must last over m_fPressLeftTime before the first use; after each
	/// use the start is pushed forward by m_fPressNextUseTime. For example, pressing at t=5 gives a
	/// first use after 6.0, the start becomes 5.2, and the next use comes after 6.2.
	/// </summary>
	float m_fPressStartTime = -1.0f;
	float m_fPressLeftTime = 1.0f;
	float m_fPressNextUseTime = 0.2f;

	GameObject m_lvUpEffectPrefab = null;
	GameObject m_TextAnimEffectPrefab = null;
	
	private float m_fFinalPercent = 0.0f; //经验条动画最终位置
	private float m_fEffectDurationTime = 0;//每次升级动画时间
	private int m_iLevelUpTimes = 0;//升级次数
	private int m_iCurLv = 1; //英雄当前等级
	private int m_iLevelUpNeedExp = 0; //英雄升级所需经验
	/// <summary>
	/// Tweened by the name "m_iCurExp" in PlayCorpsLvProgressBarAnim, so renaming it breaks the
	/// number animation.
	/// </summary>
	public int m_iCurExp= 0; //英雄当前经验
	int m_iFinalExp = 1; //最终经验

	UILabel m_lblExpBarNumText;
	UISprite m_sptExpBarBg; //经验条背景图
	/// <summary>
	/// Local copy of the shared selection so Update refreshes the selection image only when that
	/// selection changes.
	/// </summary>
	int m_iCurrentSelectExpDrugType = 0;

	void Awake()
	{
		// Both child lookups are used by SetHeroExpNumBar and the tween callbacks, so the bar
		// prefab needs children named "num" and "Foreground".
		m_lblExpBarNumText = heroExpNumBar.transform.Find("num").GetComponent<UILabel>();
		m_sptExpBarBg = heroExpNumBar.transform.Find("Foreground").GetComponent<UISprite>();
	}
	void Start()
	{
		// Paired with RemoveListener in OnDestroy; without it a destroyed slot would keep
		// receiving results.
		NotificationMG.Ins.AddListener<int,bool>( AllEvent.On_ExpDrug_Client_Use_Success, OnClientUseExpDrugResult );
		TexTexture texEmpty = TextureAtlasMG.Ins.getTextureByName("button_7","IconAtlas");
		if (texEmpty != null)
		{
			texEmpty.setUITexture(BgTexture);
			BgTexture.transform.localScale = new Vector3(29f, 29f, 1);
		}
		
		// These prefabs are instantiated on each success and level-up; they stay null until Start
		// has run.
		m_lvUpEffectPrefab = InputOutputMG.Ins.LoadResource("Effect/prefab/levelup");
		m_TextAnimEffectPrefab = InputOutputMG.Ins.LoadResource("Prefab/UI/HeroShop/TextAnimEffect");
	}
    //个人信息数据填进去表上
    public void SetHeroItemData(HeroExpData data, int iDataIndex)
    {
        // With null data the slot keeps its previous contents and no input handlers are attached.
        if (data == null)
        {
            return;
        }

        this.currentHeroData = data;
        heroID = data.iHeroID;
        
        // Handlers are assigned rather than added, so calling this again for a new hero does not
        // stack them.
        UIEventListener.Get(gameObject).onClick = OnHeroIconClick;
		UIEventListener.Get(gameObject).onPress = OnHeroIconPress;
		UIEventListener.Get(gameObject).onDrag = OnHeroIconDrag;

        ActorCommonConfig actorCommonConfig = ConfigMG.Ins.m_ActorCommonTable.GetConfigByKey(heroID);
        setAvatar(actorCommonConfig);
        setHeroType(data.iHeroType);
        showStar(true);
        showHeroDegree(true);
        SetHeroExpNumBar(this.currentHeroData.fExpBarValue, this.currentHeroData.iCurExpNum, this.currentHeroData.iNeedExpNum);

		// Recolours the text that setAvatar just wrote, so this must follow setAvatar. Unlike
		// IsHeroExpFull, it assumes the hero exists in role data.
		HeroName.text = UnityUtility.GetColourStringByQuality(HeroName.text, DataCenter.Ins.m_PlayerData.m_RoleDatas[heroID].GetQuality());
        UnityUtility.SetHeroColourByEvolveStar(HeroQualitySprite, DataCenter.Ins.m_PlayerData.m_RoleDatas[heroID].GetQuality());
		
		UpdateHeroItemSeleteState();
    }

	void Update()
	{
		// The start-time check keeps a reset press (-1) from firing.
		if (m_eHeroIconBtnState == EHeroExpDrugIconBtnState.EN_HEDIBS_START_PRESS && m_fPressStartTime > 0)
		{
			if (Time.time - m_fPressStartTime > m_fPressLeftTime)
			{
				// When experience is full, the state is reset, so this alert shows once per press.
				if (IsHeroExpFull())
				{
					Debug.Log("ResetExpDrugIconBtnState1");
					BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData(210100118), null, null);
					ResetExpDrugIconBtnState();
					return;
				}
				// After the first use the state moves on, so later uses go through the second
				// branch.
				m_eHeroIconBtnState = EHeroExpDrugIconBtnState.EN_HEDIBS_PRESSING;
				m_fPressStartTime += m_fPressNextUseTime;
				PlayUseExpDrugEffece();
			}
		}
		else if (m_eHeroIconBtnState == EHeroExpDrugIconBtnState.EN_HEDIBS_PRESSING)
		{
			if (Time.time - m_fPressStartTime > m_fPressLeftTime)
			{
				// In this branch the state and start time are left unchanged, so the check and
				// alert repeat on each following frame until the press ends.
				if (IsHeroExpFull())
				{
					Debug.Log("ResetExpDrugIconBtnState2");
					BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData(210100118), null, null);
					return;
				}
				m_fPressStartTime += m_fPressNextUseTime;
				PlayUseExpDrugEffece();
			}
		}

		if (m_iCurrentSelectExpDrugType != HeroExpLogic.ms_iCurrentSelectExpDrugType)
		{
			UpdateHeroItemSeleteState();
			m_iCurrentSelectExpDrugType = HeroExpLogic.ms_iCurrentSelectExpDrugType;
		}
	}
	void OnDestroy()
	{
		NotificationMG.Ins.RemoveListener<int, bool>(AllEvent.On_ExpDrug_Client_Use_Success, OnClientUseExpDrugResult);
	}

	void UpdateHeroItemSeleteState()
	{
		// The marker shows only while the hero can still gain experience and some potion is
		// selected (type above 0).
		if (IsHeroExpFull() == false && HeroExpLogic.ms_iCurrentSelectExpDrugType > 0)
		{
			m_goSelectImg.SetActive(true);
		}
		else
		{
			m_goSelectImg.SetActive(false);
		}
	}
	/// <summary>
	/// Full means the level has reached the cap (corps level plus the "HeroLevel" setting) and the
	/// experience covers the next level. For example, corps 30 and offset 5 give cap 35; a level-35
	/// hero with exptub 1200 against LevelExp 1200 is full. A missing role or setting returns
	/// false.
	/// </summary>
	bool IsHeroExpFull()
	{
		RoleData roleData = null;
		int iNeedExp = 0;
		int iCurExp = 100;
		if (DataCenter.Ins.m_PlayerData.m_RoleDatas.TryGetValue(this.heroID, out roleData) == false)
		{
			return false;
		}

		int iCurLv = roleData._Level;
		// The experience table is keyed by 110000000 plus the level, so level 35 reads key
		// 110000035.
		int iUpLevelExpConfigKey = 110000000 + iCurLv;
		ActorExpConfig actorExpConfig = ConfigMG.Ins.m_ActorExpTable.GetConfigByKey(iUpLevelExpConfigKey);
		iCurExp = roleData.exptub;
		// If that row is missing, the need equals the current experience, so reaching the level
		// cap alone counts as full.
		iNeedExp = iCurExp;
		if (actorExpConfig != null)
		{
			iNeedExp = actorExpConfig.LevelExp;//下一级所需经验
		}
		
		Setting1Config offsetNumConfig = ConfigMG.Ins.m_Setting1Table.GetConfigByKey("HeroLevel");
		if (offsetNumConfig == null)
		{
			return false;
		}

		int iHeroLvUpLvMax = DataCenter.Ins.m_PlayerData._CorpsLevel + offsetNumConfig.Value;
		//英雄经验未满时返回false
		if (iCurLv >= iHeroLvUpLvMax && iCurExp >= iNeedExp)
		{
			return true;
		}
		return false;
	}
    //设置头像
    void setAvatar(ActorCommonConfig actorConfig)
    {
        //初始状态用1号图片
        string num = string.Format("{0:D2}", 1);
        TexTexture texEmpty = TextureAtlasMG.Ins.getTextureByName(actorConfig.ImageIcon + num, actorConfig.ImageAtlas);
        if (texEmpty != null)
        {
            texEmpty.setUITexture(Texture);
        }

        HeroName.text = Localization.instance.Get(actorConfig.Name);
    }
    void setHeroType(int iHeroType)
    {
        // Any other type value leaves the sprite unchanged.
        switch (iHeroType)
        {
            case 3:
                HeroTypeSprite.spriteName = "lei_03";
                break;
            case 1:
                HeroTypeSprite.spriteName = "lei_01";
                break;
            case 2:
                HeroTypeSprite.spriteName = "lei_02";
                break;
        }
    }

    void SetHeroExpNumBar(float num, int hasNum, int needNum)
    {
        if (heroExpNumBar != null)
        {
            // The fill comes straight from the data. The label shows either the full text or
            // "has/need".
            heroExpNumBar.sliderValue = num;
			if (IsHeroExpFull())
			{
				m_lblExpBarNumText.text = Localization.instance.Get("prefabs_expdrug_03");
				m_sptExpBarBg.spriteName = "Progress_06";
			}
			else
			{
				m_lblExpBarNumText.text = hasNum.ToString() + "/" + needNum.ToString();
				m_sptExpBarBg.spriteName = "Progress _01";
			}
        }
    }

    void showStar(bool showOrNot)
    {
        stars.SetActive(showOrNot);

        if (showOrNot)
        {
            setStars(DataCenter.Ins.m_PlayerData.m_RoleDatas[heroID].GetEvoloveStar());
        }
    }

    void setStars(int starNum)
    {
        // Clamps to the maximum; stars past starNum are hidden. If the star texture is missing, no
        // star is changed, but they are still repositioned.
        if (starNum > UIGlobalData.ms_iHeroStarMaxNum)
        {
            starNum = UIGlobalData.ms_iHeroStarMaxNum;
        }

        TexTexture texture = TextureAtlasMG.Ins.getTextureByName("star_55", "IconAtlas");
        if (texture != null)
        {
            for (int i = 0; i < UIGlobalData.ms_iHeroStarMaxNum; i++)
            {
                if (i < starNum)
                {
                    UITexture uiTexture = m_goStarList[i].GetComponent<UITexture>();
                    texture.setUITexture(uiTexture);
                    uiTexture.transform.localScale = new Vector3(UIGlobalData.ms_fHeroPanelIconStarSize, UIGlobalData.ms_fHeroPanelIconStarSize, 1);
                    m_goStarList[i].gameObject.SetActive(true);
                }
                else
                {
                    m_goStarList[i].gameObject.SetActive(false);
                }
            }
        }
		// Only z is overridden to -6; x and y keep the inspector value.
		m_vecStarCenter = new Vector3(m_vecStarCenter.x,m_vecStarCenter.y,-6);
        UnityUtility.SetUIGameObjectPosCenter(true, m_vecStarCenter, m_fStarInterval, m_goStarList, 0, starNum);
    }
	
	void showHeroDegree(bool showOrNot)
	{

        this.HeroDegreeLabel.gameObject.SetActive(showOrNot);
		this.BgTexture.gameObject.SetActive(showOrNot);
		if(showOrNot)
		{
			setDegree();
		}
	}

	void setDegree()
	{
        this.HeroDegreeLabel.text = DataCenter.Ins.m_PlayerData.m_RoleDatas[heroID]._Level.ToString();
	}

	void UseExpDrug(int iItemnum)
	{
		//发送服务器协议
		if (iItemnum <= 0)
		{
			return;
		}

		int iCurrentItemNum = 0;
		ItemData itemdata = null;
		// Stock is read for the selected type; if it does not cover the amount, the request is
		// dropped without notice.
		if (DataCenter.Ins.m_PlayerData.m_ItemDatas.TryGetValue(HeroExpLogic.ms_iCurrentSelectExpDrugType,out itemdata))// 查看item数量
		{
			iCurrentItemNum = itemdata.itemnum;
		}

		if (iCurrentItemNum > 0 && iCurrentItemNum >= iItemnum)
		{
			// Records the pending use before the request goes out.
			GlobalMG.Ins.m_PlayDataController.SetCurrentUseItem(HeroExpLogic.ms_iCurrentSelectExpDrugType, iItemnum);
			Cmd.ConsumeItem_Request request = new Cmd.ConsumeItem_Request();
			request.itemidx = HeroExpLogic.ms_iCurrentSelectExpDrugType;
			request.templateidx = DataCenter.Ins.m_PlayerData.m_ItemDatas[HeroExpLogic.ms_iCurrentSelectExpDrugType]._ConfigId;
			request.itemnum = iItemnum;
			request.heroid = heroID;
			BaseMonoMG<NetMG>.Ins.SendToMainSrv<Cmd.ConsumeItem_Request>(Net.NetProtocol.CP_CONSUME_ITEM, request);

			EventMG.GameEvent.PostEvent(GameEventType.UseAppointItem, new EventData(HeroExpLogic.ms_iCurrentSelectExpDrugType, iItemnum), null, EventHandleType.InUpdate);  //刷新界面
		}
	}
	void PlayUseExpDrugEffece()
	{
		NotificationMG.Ins.Broadcast<int, int>(AllEvent.On_ExpDrug_Num_Change, heroID, 1);
	}
	//客户端已经使用了一次经验药水，需要展示效果
	void OnClientUseExpDrugResult(int iHeroId,bool isSuccess)
	{
		// Every slot receives this event, so each one filters by its own hero.
		if (iHeroId != heroID)
		{
			return;
		}

		// A failure during a hold sends what was counted so far and ends the hold.
		if (isSuccess == false)
		{
			if (m_eHeroIconBtnState == EHeroExpDrugIconBtnState.EN_HEDIBS_PRESSING)
			{
				UseExpDrug(m_iUseExpDrugNum);
				ResetExpDrugIconBtnState();
			}
			return;
		}

		if (m_eHeroIconBtnState == EHeroExpDrugIconBtnState.EN_HEDIBS_PRESSING)
		{
			// Only holds count here; a tap already sent its one-item request.
			m_iUseExpDrugNum++;
		}
		int iAddValue = GetExpDrugAddValue();
		int iFinalExp = 0;
		int iNeedExp = 0; //下一级所需经验
		int iFinalLv = 1; //最终等级
		// Returns the fill after adding iAddValue, and gives back the final experience, the
		// requirement and the level.
		float fFinalPercent = HeroExpLogic.GetHeroExpInfo(this.heroID, iAddValue, out iFinalExp, out iNeedExp, out iFinalLv);
		RoleData roleData = null;
		if (DataCenter.Ins.m_PlayerData.m_RoleDatas.TryGetValue(this.heroID, out roleData) == false)
		{
			return;
		}
		//最终数据
		this.m_fFinalPercent = fFinalPercent;
		//升级次数
		this.m_iLevelUpTimes = iFinalLv - roleData._Level;
		//设置当前等级
		this.m_iCurLv = roleData._Level;
		m_iCurExp = roleData.exptub;
		// Splits one hold interval across the segments. For example, 2 level-ups give 0.2 / 3 ≈
		// 0.067 s each, so the chain ends before the next use.
		m_fEffectDurationTime = m_fPressNextUseTime / (m_iLevelUpTimes + 1);
		if (this.m_iLevelUpNeedExp <= 0)//游戏刚开始经验为0，经验条为0，升级所需经验为0，getHeroExpInfo第二个参数返回为-1，后台问题，此处记录服务器返回的二进制数据中升级所需经验，让动画正常播
		{
			m_iLevelUpNeedExp = currentHeroData.iNeedExpNum;
		}
		m_iFinalExp = iFinalExp;
		NotificationMG.Ins.Broadcast<int, int, int>(AllEvent.Role_LevelUp, roleData.heroID, iFinalLv, iFinalExp);//听语音
		
		if (m_eHeroIconBtnState == EHeroExpDrugIconBtnState.EN_HEDIBS_PRESSING)
		{
			m_lblItemNum.text = "×" + m_iUseExpDrugNum;
			m_lblItemNum.gameObject.SetActive(true);
		}

		GameObject TextAnimEffect =  NGUITools.AddChild(gameObject, m_TextAnimEffectPrefab, true);
		TextAnimEffect.GetComponent<TextAnimUIScript>().textlabel.text = "+" + iAddValue.ToString();

		NotificationMG.Ins.Broadcast(AllEvent.On_Hero_Level_Up);
		PlayCorpsLvProgressBarAnim();
	}

	
	//经验增长表现
	public void PlayCorpsLvProgressBarAnim()
	{
		// While levels remain, the bar fills to 1 and OnLevelUpped recurses back here. The last
		// pass tweens to the final fill and experience, then OnLevelUpFinish runs.
		if (this.m_iLevelUpTimes > 0)
		{
			HOTween.To(heroExpNumBar, m_fEffectDurationTime, new TweenParms().Prop("sliderValue", 1f, false).OnComplete(OnLevelUpped));
			HOTween.To(this, m_fEffectDurationTime, new TweenParms().Prop("m_iCurExp", m_iLevelUpNeedExp).OnUpdate(OnCurExpAnimatUpdate));
		}
		else
		{
			HOTween.To(heroExpNumBar, m_fEffectDurationTime, new TweenParms().Prop("sliderValue", m_fFinalPercent, false).OnComplete(OnLevelUpFinish));
			HOTween.To(this, m_fEffectDurationTime, new TweenParms().Prop("m_iCurExp", m_iFinalExp).OnUpdate(OnCurExpAnimatUpdate));
		}
	}
	//经验条数值更新
	public void OnCurExpAnimatUpdate(TweenEvent uitween)
	{
		// Runs on every tween step so the label follows the animated m_iCurExp.
		m_lblExpBarNumText.text = m_iCurExp + "/" + m_iLevelUpNeedExp;
	}
	//经验条短升级
	public void OnLevelUpped(TweenEvent uitween)
	{
		// Each level gained empties the bar, bumps the shown level and loads the next requirement
		// before the next segment starts.
		this.m_iLevelUpTimes--;
		heroExpNumBar.sliderValue = 0;
		
		GameObject LV = NGUITools.AddChild(gameObject, m_lvUpEffectPrefab, true);
		LV.transform.localPosition = new Vector3(-100, -20, 0);
		m_iCurLv++;
		this.HeroDegreeLabel.text = m_iCurLv.ToString();
		m_iCurExp = 0;
		m_iLevelUpNeedExp = HeroExpLogic.GetHeroUpLevelNeedExp(this.heroID, m_iCurLv); ;
		
		string strDir = ConfigMG.Ins.m_SettingTable.GetConfigByKey("WaveDirectory").Value;
		string strName = "sound_level";
		SoundManager.Ins.PlayAudio(strDir + "/" + strName, false);

		PlayCorpsLvProgressBarAnim();
	}
	//经验条动效播放结束
	public void OnLevelUpFinish(TweenEvent uitween)
	{
		// Stops the "sound_addexp" clip from the configured wave directory; the final bar look is
		// chosen by whether the hero is now full.
		string strDir = ConfigMG.Ins.m_SettingTable.GetConfigByKey("WaveDirectory").Value;
		string strName = "sound_addexp";
		SoundManager.Ins.StopAudio(strDir + "/" + strName);

		if (IsHeroExpFull())
		{
			m_lblExpBarNumText.text = Localization.instance.Get("prefabs_expdrug_03");
			m_sptExpBarBg.spriteName = "Progress_06";
		}
		else
		{
			m_sptExpBarBg.spriteName = "Progress_01";
		}
	}
	int GetExpDrugAddValue()
	{
		// Type 0 is only logged; the lookup still runs, and a missing config yields 0 added
		// experience.
		if (HeroExpLogic.ms_iCurrentSelectExpDrugType == 0)
			Debug.Log("HeroExpLogic.ms_iCurrentSelectExpDrugType == 0");
		ItemConfig itemConfig = ConfigMG.Ins.m_ItemTable.GetConfigByKey(HeroExpLogic.ms_iCurrentSelectExpDrugType);
		if (itemConfig == null)
		{
			Debug.Log("ItemTable is not exeist key "+HeroExpLogic.ms_iCurrentSelectExpDrugType);
			return 0;
		}
		return itemConfig.BasicValue;
	}

	void ResetExpDrugIconBtnState()
	{
		// Returns to idle and hides the "×n" counter; the press timer goes back to -1 so Update
		// stops firing.
		m_eHeroIconBtnState = EHeroExpDrugIconBtnState.EN_HEDIBS_NONE;
		m_fPressStartTime = -1.0f;
		m_iUseExpDrugNum = 0;
		m_lblItemNum.gameObject.SetActive(false);
	}
	void OnHeroIconClick(GameObject go)
	{
		// The click that follows a hold release is skipped here.
		if (m_isPressToUp)
		{
			m_isPressToUp = false;
			return;
		}
		if (HeroExpLogic.ms_iCurrentSelectExpDrugType <= 0)
		{
			BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData(210100119), null, null);
			return;
		}
		if (IsHeroExpFull())
		{
			Debug.Log("OnHeroIconClick");
			BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData(210100118), null, null);
			return;
		}

		// A tap shows one use at once and requests a single item.
		PlayUseExpDrugEffece();
		UseExpDrug(1);
	}
	void OnHeroIconPress(GameObject go , bool state)
	{
		if (state == true)
		{
			m_eHeroIconBtnState = EHeroExpDrugIconBtnState.EN_HEDIBS_START_PRESS;
			m_fPressStartTime = Time.time;
		}
		else
		{
			// Releasing during a hold sends the counted total; releasing before the first use
			// sends nothing.
			if (m_eHeroIconBtnState == EHeroExpDrugIconBtnState.EN_HEDIBS_PRESSING)
			{
				UseExpDrug(m_iUseExpDrugNum);
				m_isPressToUp = true;
			}
			ResetExpDrugIconBtnState();
		}
	}
	void OnHeroIconDrag(GameObject go , Vector2 delta)
	{
		// A vertical move over 6 units ends the hold. The DRAG state stops Update from firing, and
		// the count is cleared only when the press is released.
		if(delta.y > 6 || delta.y < -6)
		{
			if (m_eHeroIconBtnState == EHeroExpDrugIconBtnState.EN_HEDIBS_PRESSING)
			{
				UseExpDrug(m_iUseExpDrugNum);
			}
			m_eHeroIconBtnState = EHeroExpDrugIconBtnState.EN_HEDIBS_DRAG;
		}
	}
}
