/*
 * Fills one quest row. SetQuestCellData stores the QuestData and, by state, sets the labels, the
 * quest button's text and enabled flag, the progress slider, and which of QuestBtn, AchieveBtn,
 * Progress and the background are visible. For every state it then sets the description, the icon
 * and four reward slots. Both buttons share OnQuestBtnClicked, which acts on the stored state:
 * Locked pops an alert, Process jumps to the quest, and Achieve asks QuestMG for the reward.
 */
using UnityEngine;

public class QuestCellPanelUIScript : MonoBehaviour {
    public GameObject QuestBtn;             // 任务按钮
    public GameObject AchieveBtn;           // 领取按钮

    public UITexture IconTexture;           // 任务图标贴图
    public UILabel QuestNameLabel;          // 任务名称
    public UILabel QuestDecLabel;           // 任务描述
    public UISlider ProgressSlider;         // 进度条
    public UISprite BackgroundSprite;       // 背景

    /// <summary>
    /// Null until SetQuestCellData runs, so a click before that has no data.
    /// </summary>
    private QuestData m_QuestData;

    //=========================================================================================//
    void Awake()
    {
    }
	
	// Use this for initialization
	void Start ()
    {
        UIEventListener.Get(QuestBtn).onClick = OnQuestBtnClicked;
        // Both buttons use one handler, and it branches on quest state rather than on which button
        // was pressed.
        UIEventListener.Get(AchieveBtn).onClick = OnQuestBtnClicked;
	}
    
    // 不再使用的时候执行
    void OnDestroy()
    {
    }

    //=========================================================================================//
    void OnQuestBtnClicked(GameObject go)
    {
        switch (m_QuestData._QuestState)
        {
            case QuestState.Locked:
                // Pops the LockDes text as an alert, then hides AchieveBtn.
                CombatEventData eventData = new CombatEventData((object)210100094, (object)Localization.instance.Get(m_QuestData._QuestConfig.LockDes), (object)false, (object)false);
                 BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert,
                    GameAlertType.kPopWithCombatEventData, MsgAlertType.kNone, eventData);
                AchieveBtn.SetActive(false);
                break;
            // Active and Rewarded clicks do nothing in this handler.
            case QuestState.Active:
                break;
            case QuestState.Process:
                QuestUtility.QuestJump(m_QuestData._ConfigID);
                break;
            case QuestState.Achieve:
                Singleton<QuestMG>.Ins.QueryRewardQuest(m_QuestData._QuestConfig.ID);
                break;
            case QuestState.Rewarded:
                break;
            default:
                break;
        }
    }

    // 设置任务UI数据
    public void SetQuestPanelUIScript(QuestPanelUIScript aQuestPanel)
    {
    }

    public void SetQuestCellData(QuestData aQuestData)
    {
        m_QuestData = aQuestData;

        int _EventID = m_QuestData._QuestConfig.GameEventID;
        // The target shown after the slash, and the divisor for the slider.
        int _ActiveTime = Singleton<ConfigMG>.Ins.m_GameEventTable.GetConfigByKey(_EventID).ConditionData;

        GameObject labelGo = null;
        // 任务进度标签
        UnityUtility.FindChildTraversing(QuestBtn.transform, "BtnLabel", ref labelGo);
        GameObject sliderLabelGO = null;
        UnityUtility.FindChildTraversing(ProgressSlider.transform, "ProgressLabel", ref sliderLabelGO);

        switch (m_QuestData._QuestState)
        {
            case QuestState.Locked:
                // 任务未达到要求
                QuestNameLabel.text = Localization.instance.Get(m_QuestData._QuestConfig.QuestName) + Localization.instance.Get(m_QuestData._QuestConfig.LockDes);
                sliderLabelGO.GetComponent<UILabel>().text = (int)m_QuestData._AchieveData + "/" + _ActiveTime;
                labelGo.GetComponent<UILabel>().text = Localization.instance.Get("prefabs_84_01");
                QuestBtn.GetComponent<UIButton>().isEnabled = false;
                // Progress is achieved over target, so 3 of 10 gives 0.3.
                ProgressSlider.sliderValue = (float)m_QuestData._AchieveData / (float)_ActiveTime;

                // Locked keeps QuestBtn visible but disabled, and hides Progress and the
                // background.
                QuestBtn.SetActive(true);
                AchieveBtn.SetActive(false);
                transform.Find("Progress").gameObject.SetActive(false);
                BackgroundSprite.gameObject.SetActive(false);
                break;
            case QuestState.Active:
                // 任务可以接取
                QuestNameLabel.text = Localization.instance.Get(m_QuestData._QuestConfig.QuestName);
                sliderLabelGO.GetComponent<UILabel>().text = (int)m_QuestData._AchieveData + "/" + _ActiveTime;
                labelGo.GetComponent<UILabel>().text = Localization.instance.Get("prefabs_84_03");
                QuestBtn.GetComponent<UIButton>().isEnabled = true;
                ProgressSlider.sliderValue = (float)m_QuestData._AchieveData / (float)_ActiveTime;

                QuestBtn.SetActive(true);
                AchieveBtn.SetActive(false);
                transform.Find("Progress").gameObject.SetActive(false);
                BackgroundSprite.gameObject.SetActive(false);
                break;
            case QuestState.Process:
                QuestNameLabel.text = Localization.instance.Get(m_QuestData._QuestConfig.QuestName);
                sliderLabelGO.GetComponent<UILabel>().text = (int)m_QuestData._AchieveData + "/" + _ActiveTime;
                labelGo.GetComponent<UILabel>().text = Localization.instance.Get("prefabs_84_02");
                QuestBtn.GetComponent<UIButton>().isEnabled = true;
                ProgressSlider.sliderValue = (float)m_QuestData._AchieveData / (float)_ActiveTime;

                QuestBtn.SetActive(true);
                AchieveBtn.SetActive(false);
                // Process is the only state that shows the Progress child.
                transform.Find("Progress").gameObject.SetActive(true);
                BackgroundSprite.gameObject.SetActive(false);
                break;
            // Achieve swaps QuestBtn for AchieveBtn and shows the background. The slider and its
            // label are not set in this case.
            case QuestState.Achieve:
                QuestNameLabel.text = Localization.instance.Get(m_QuestData._QuestConfig.QuestName);
                labelGo.GetComponent<UILabel>().text = Localization.instance.Get("prefabs_84_04");
                QuestBtn.GetComponent<UIButton>().isEnabled = true;
                    
                QuestBtn.SetActive(false);
                AchieveBtn.SetActive(true);
                transform.Find("Progress").gameObject.SetActive(false);
                BackgroundSprite.gameObject.SetActive(true);
                break;
            // Rewarded leaves every state-driven part with whatever values it already had.
            case QuestState.Rewarded:
                break;
            default:
                break;
        }

        // Description, icon and rewards are set for every state, Rewarded included.
        QuestDecLabel.text = Localization.instance.Get(m_QuestData._QuestConfig.TargetDes);
        // 图片
        TexTexture texture = Singleton<TextureAtlasMG>.Ins.getTextureByName(m_QuestData._QuestConfig.IconName, m_QuestData._QuestConfig.IconAtlas, null);
        // When no texture is found, IconTexture keeps its previous image.
        if (texture != null)
        {
            texture.setUITexture(IconTexture);
        }

        // A slot whose RewardItemN is 0 is hidden. Otherwise ShowAward fills it with RewardItemN
        // and count RewardDataN.
        AwardItemSlot itemSlot = transform.Find("AwardItem1").gameObject.GetComponent<AwardItemSlot>();
        if (m_QuestData._QuestConfig.RewardItem1 != 0)
        {
            // 奖励
            ShowAward(itemSlot, m_QuestData._QuestConfig.RewardItem1, m_QuestData._QuestConfig.RewardData1);
        }else {
            itemSlot.gameObject.SetActive(false);
        }
        itemSlot = transform.Find("AwardItem2").gameObject.GetComponent<AwardItemSlot>();
        if (m_QuestData._QuestConfig.RewardItem2 != 0)
        {
            // 奖励
            ShowAward(itemSlot, m_QuestData._QuestConfig.RewardItem2, m_QuestData._QuestConfig.RewardData2);
        }else {
            itemSlot.gameObject.SetActive(false);
        }
        itemSlot = transform.Find("AwardItem3").gameObject.GetComponent<AwardItemSlot>();
        if (m_QuestData._QuestConfig.RewardItem3 != 0)
        {
            // 奖励
            ShowAward(itemSlot, m_QuestData._QuestConfig.RewardItem3, m_QuestData._QuestConfig.RewardData3);
        }else {
            itemSlot.gameObject.SetActive(false);
        }
        itemSlot = transform.Find("AwardItem4").gameObject.GetComponent<AwardItemSlot>();
        if (m_QuestData._QuestConfig.RewardItem4 != 0)
        {
            // 奖励
            ShowAward(itemSlot, m_QuestData._QuestConfig.RewardItem4, m_QuestData._QuestConfig.RewardData4);
        }else {
            itemSlot.gameObject.SetActive(false);
        }
    }

    // 显示奖励
    void ShowAward(AwardItemSlot aItemSlot, int _iConfigID, int _iNum)
    {
        aItemSlot.gameObject.SetActive(true);
        aItemSlot.SetItemNum(_iNum);

        // 计算坐标
        Vector3 vec = new Vector3(-170, 0, 0);
        // Converts the slot-local point (-170, 0, 0) to world space, then into the UI camera's
        // local space, before passing it to SetItemByConfig.
        vec = aItemSlot.transform.TransformPoint(vec);
        Transform UIRootCamera = Singleton<UIMG>.Ins.GetUIRoot().transform.FindChild("Camera");
        vec = UIRootCamera.InverseTransformPoint(vec);
        aItemSlot.SetItemByConfig(_iConfigID, true, vec, _iNum);
    }
}
