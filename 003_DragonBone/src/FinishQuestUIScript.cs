/*
 * Shows a completion popup for a single quest. FinishQuestID has to be called first: it loads the
 * quest config by ID, fills the name and description labels, and fills or hides four reward slots.
 * The claim button sends a reward query to QuestMG with the quest ID. Claiming or closing destroys
 * the popup and then closes the secondary alert through AlertMsgData.
 */
using UnityEngine;

public class FinishQuestUIScript : MonoBehaviour {
    public UILabel      QuestNameLabel;         // 任务名称
    public UILabel      QuestDecLabel;          // 任务描述

    public GameObject   AchieveBtn;             // 领取按钮
    public GameObject   ClickAlertBtn;          // 点击弹框按钮
    public GameObject   CloseBtn;               // 关闭按钮

    /// <summary>
    /// Stays null until FinishQuestID runs, so a claim click before that call has no config to
    /// read.
    /// </summary>
    private QuestConfig m_FinishQuestConfig;    // 完成任务

    //=========================================================================================//
    void Awake()
    {
    }

    // Use this for initialization
    void Start () {
        // The click-alert button gets a handler with an empty body, so clicking it changes
        // nothing.
        UIEventListener.Get(AchieveBtn).onClick = OnAchieveBtnClicked;
        UIEventListener.Get(ClickAlertBtn).onClick = OnClickAlertBtnClicked;
        UIEventListener.Get(CloseBtn).onClick = OnCloseBtnClicked;
	}
    
    // 不再使用的时候执行
    void OnDestroy()
    {
    }
    
    // 点击领取按钮事件
    void OnAchieveBtnClicked(GameObject go)
    {
        // 任务ID
        if (m_FinishQuestConfig.QuestType == 1)
        {
            // 主线任务
            Singleton<QuestMG>.Ins.QueryRewardQuest(m_FinishQuestConfig.ID);
        }
        else
        {
            // 支线任务
            Singleton<QuestMG>.Ins.QueryRewardQuest(m_FinishQuestConfig.ID);
        }

        // Unity runs Destroy after the current update, so CloseSecondAlert on the next line still
        // executes in this call.
        Destroy(transform.gameObject);
        BaseMonoMG<AlertMsgData>.Ins.CloseSecondAlert();
    }

    // 按钮点击关闭事件
    void OnClickAlertBtnClicked(GameObject go)
    {
    }

    void OnCloseBtnClicked(GameObject go)
    {
        Destroy(transform.gameObject);
        BaseMonoMG<AlertMsgData>.Ins.CloseSecondAlert();
    }

    /// <summary>
    /// Looks up the QuestConfig by the given key, and the labels show localized text for its
    /// QuestName and TargetDes keys.
    /// </summary>
    public void FinishQuestID(int aFinishQuestID)
    {
        m_FinishQuestConfig = Singleton<ConfigMG>.Ins.m_QuestTable.GetConfigByKey(aFinishQuestID);
        QuestNameLabel.text = Localization.instance.Get(m_FinishQuestConfig.QuestName);
        QuestDecLabel.text = Localization.instance.Get(m_FinishQuestConfig.TargetDes);

		// Each of the four fixed slots is found by its child name, AwardItem1 to AwardItem4. A
		// slot is filled from its RewardItemN and RewardDataN pair, or hidden when RewardItemN is
		// 0; for example RewardItem3 = 0 leaves AwardItem3 inactive.
		AwardItemSlot itemSlot = transform.Find("AwardItem1").gameObject.GetComponent<AwardItemSlot>();
        if (m_FinishQuestConfig.RewardItem1 != 0)
        {
            // 奖励
            ShowAward(itemSlot, m_FinishQuestConfig.RewardItem1, m_FinishQuestConfig.RewardData1);
        }else {
            itemSlot.gameObject.SetActive(false);
        }
        itemSlot = transform.Find("AwardItem2").gameObject.GetComponent<AwardItemSlot>();
        if (m_FinishQuestConfig.RewardItem2 != 0)
        {
            // 奖励
            ShowAward(itemSlot, m_FinishQuestConfig.RewardItem2, m_FinishQuestConfig.RewardData2);
        }else {
            itemSlot.gameObject.SetActive(false);
        }
        itemSlot = transform.Find("AwardItem3").gameObject.GetComponent<AwardItemSlot>();
        if (m_FinishQuestConfig.RewardItem3 != 0)
        {
            // 奖励
            ShowAward(itemSlot, m_FinishQuestConfig.RewardItem3, m_FinishQuestConfig.RewardData3);
        }else {
            itemSlot.gameObject.SetActive(false);
        }
        itemSlot = transform.Find("AwardItem4").gameObject.GetComponent<AwardItemSlot>();
        if (m_FinishQuestConfig.RewardItem4 != 0)
        {
            // 奖励
            ShowAward(itemSlot, m_FinishQuestConfig.RewardItem4, m_FinishQuestConfig.RewardData4);
        }else {
            itemSlot.gameObject.SetActive(false);
        }
    }

    // 显示奖励
    void ShowAward(AwardItemSlot aItemSlot, int _iConfigID, int _iNum)
    {
        // Activates the slot and sets its count before SetItemByConfig receives the item ID, the
        // same count and a converted position.
        aItemSlot.gameObject.SetActive(true);
        aItemSlot.SetItemNum(_iNum);

        // 计算坐标
        Vector3 vec = new Vector3(-170, 0, 0);
        // The point (-170, 0, 0) in the slot's local space is turned into a world point. The next
        // steps turn it into a point in the UI camera's local space.
        vec = aItemSlot.transform.TransformPoint(vec);
        // Depends on the UI root having a child named Camera.
        Transform UIRootCamera = Singleton<UIMG>.Ins.GetUIRoot().transform.FindChild("Camera");
        vec = UIRootCamera.InverseTransformPoint(vec);
         aItemSlot.SetItemByConfig(_iConfigID, true, vec, _iNum);
    }
}
