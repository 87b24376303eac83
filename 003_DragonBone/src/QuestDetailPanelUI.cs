/*
 * Shows one quest's description, target, progress, four reward slots and the action buttons suited
 * to its state, and turns button clicks into QuestMG requests for the quest last shown. Callers
 * pass a boxed quest ID to UpdateData, and 0 hides the content instead. The quest comes from
 * QuestMG, the goal count from the game event table and texts from Localization. Both the daily
 * and the main quest panels drive one of these, so m_iQuestID holds the last nonzero ID either of
 * them gave.
 */
using UnityEngine;

/// <summary>
/// 任务详情界面
/// </summary>
public class QuestDetailPanelUI : MonoBehaviour
{
    public GameObject m_QuestPanel;

    public UILabel m_QuestDesTitle;
    public UILabel m_QuestTargetTitle;
    public UILabel m_QuestAwardTitle;
    public UILabel m_QuestDesContent;
    public UISprite m_MarkSprite;
    public UIButton m_QuestJumpBtn;
    public UILabel m_QuestProcess;
    public UILabel m_QuestTargetContent;

    public UIButton m_Accept;
    public UIButton m_Award;
    public UIButton m_Finish;
    public UIButton m_GiveUp;
    public UILabel m_FinishTitle;
    /// <summary>
    /// Four reward slots, indexed 0 to 3 to match RewardItem1 to RewardItem4.
    /// </summary>
    public AwardItemSlot[] m_AwardItems;

    /// <summary>
    /// Quest targeted by every click handler; it keeps its last value when 0 hides the content.
    /// </summary>
    private int m_iQuestID = 0;

    public void Awake()
    {
        // The section titles never change, so they are set once on wake.
        m_QuestDesTitle.text = Localization.instance.Get("Quest_Text_001");
        m_QuestTargetTitle.text = Localization.instance.Get("Quest_Text_002");
        m_QuestAwardTitle.text = Localization.instance.Get("Quest_Text_003");
    }

    /// <summary>
    /// A nonzero ID is looked up without a null check, so it must name a quest QuestMG knows, and
    /// its GameEventID must exist in the game event table.
    /// </summary>
    public void UpdateData(System.Object _Obj)
    {
        //_Obj->m_iQuestID,0-to hide
        if ((int)_Obj == 0)
        {
            HideDetail(false);
            return;
        }
        // All controls are switched on first, then each state case turns off what it doesn't use;
        // a state outside the four cases leaves them all on.
        HideDetail(true);

        m_iQuestID = (int)_Obj;

        QuestData QuestData = Singleton<QuestMG>.Ins.GetQuestData(m_iQuestID);
        QuestConfig QuestConfig = QuestData._QuestConfig;

        int iGameEventID = QuestConfig.GameEventID;
        // ConditionData is the goal shown after the slash, e.g. 3 achieved against 10 reads
        // "3/10".
        int iConditionData = Singleton<ConfigMG>.Ins.m_GameEventTable.GetConfigByKey(iGameEventID).ConditionData;

        switch (QuestData._QuestState)
        {
            case QuestState.Locked:
                {
                    m_MarkSprite.gameObject.SetActive(false);
                    m_QuestJumpBtn.gameObject.SetActive(false);
                    m_QuestProcess.gameObject.SetActive(true);
                    m_QuestProcess.text = "" + QuestData._AchieveData + "/" + iConditionData;
                    m_Accept.gameObject.SetActive(false);
                    m_Award.gameObject.SetActive(false);
                    m_Finish.gameObject.SetActive(false);
                    m_GiveUp.gameObject.SetActive(false);
                }
                break;
            case QuestState.Active:
                {
                    m_MarkSprite.gameObject.SetActive(false);
                    m_QuestJumpBtn.gameObject.SetActive(false);
                    m_QuestProcess.gameObject.SetActive(true);
                    m_QuestProcess.text = "" + QuestData._AchieveData + "/" + iConditionData;
                    m_Accept.gameObject.SetActive(true);
                    m_Finish.gameObject.SetActive(true);
                    // The finish button is shown greyed and not clickable here, while the Process
                    // case enables it and colours its title yellow.
                    m_Finish.isEnabled = false;
                    m_FinishTitle.color = Color.gray;
                    m_Award.gameObject.SetActive(false);
                    m_GiveUp.gameObject.SetActive(false);
                }
                break;
            case QuestState.Process:
                {
                    m_MarkSprite.gameObject.SetActive(false);
                    m_QuestJumpBtn.gameObject.SetActive(true);
                    m_QuestProcess.gameObject.SetActive(true);
                    m_QuestProcess.text = "" + QuestData._AchieveData + "/" + iConditionData;
                    m_Accept.gameObject.SetActive(false);
                    m_Finish.gameObject.SetActive(true);
                    m_Finish.isEnabled = true;
                    m_FinishTitle.color = Color.yellow;
                    m_Award.gameObject.SetActive(false);
                    m_GiveUp.gameObject.SetActive(true);
                    //主线任务不可放弃
                    if (QuestConfig.QuestType == 1)
                    {
                        m_GiveUp.gameObject.SetActive(false);
                    }
                }
                break;
            case QuestState.Achieve:
                {
                    // A quest ready for reward hides progress and shows the mark and the award
                    // button instead.
                    m_MarkSprite.gameObject.SetActive(true);
                    m_QuestJumpBtn.gameObject.SetActive(false);
                    m_QuestProcess.gameObject.SetActive(false);
                    m_Accept.gameObject.SetActive(false);
                    m_Finish.gameObject.SetActive(false);
                    m_Award.gameObject.SetActive(true);
                    m_GiveUp.gameObject.SetActive(false);
                }
                break;
            default:
                break;
        }

        m_QuestDesContent.text = Localization.instance.Get(QuestConfig.Describe);
        m_QuestTargetContent.text = Localization.instance.Get(QuestConfig.TargetDes);
        // A reward item ID of 0 means the slot is empty and hidden; any other ID fills the slot
        // with its count.
        if (QuestConfig.RewardItem1 != 0) 
        {
            ShowAward(0, QuestConfig.RewardItem1, QuestConfig.RewardData1);
        }
        else 
        {
            m_AwardItems[0].gameObject.SetActive(false);
        }
        if (QuestConfig.RewardItem2 != 0)
        {
            ShowAward(1, QuestConfig.RewardItem2, QuestConfig.RewardData2);
        }
        else
        {
            m_AwardItems[1].gameObject.SetActive(false);
        }
        if (QuestConfig.RewardItem3 != 0)
        {
            ShowAward(2, QuestConfig.RewardItem3, QuestConfig.RewardData3);
        }
        else
        {
            m_AwardItems[2].gameObject.SetActive(false);
        }
        if (QuestConfig.RewardItem4 != 0)
        {
            ShowAward(3, QuestConfig.RewardItem4, QuestConfig.RewardData4);
        }
        else
        {
            m_AwardItems[3].gameObject.SetActive(false);
        }

    }

    /// <summary>
    /// Sets every button, text and reward slot to _Show: true shows them and false hides them,
    /// while the section titles are left as they are.
    /// </summary>
    private void HideDetail(bool _Show) 
    {
        m_Accept.gameObject.SetActive(_Show);
        m_Finish.gameObject.SetActive(_Show);
        m_Award.gameObject.SetActive(_Show);
        m_GiveUp.gameObject.SetActive(_Show);
        m_MarkSprite.gameObject.SetActive(_Show);
        m_QuestJumpBtn.gameObject.SetActive(_Show);
        m_QuestProcess.gameObject.SetActive(_Show);
        m_QuestDesContent.gameObject.SetActive(_Show);
        m_QuestTargetContent.gameObject.SetActive(_Show);
        m_AwardItems[0].gameObject.SetActive(_Show);
        m_AwardItems[1].gameObject.SetActive(_Show);
        m_AwardItems[2].gameObject.SetActive(_Show);
        m_AwardItems[3].gameObject.SetActive(_Show);
    }

    /// <summary>
    /// Fills one slot with the item and its count. The info position is 170 units left of the slot,
    /// taken from the slot's local space into world space and then into the local space of the UI
    /// root's "Camera" child.
    /// </summary>
    private void ShowAward(int _iIndex, int _iConfigID, int _iNum) 
    {
        m_AwardItems[_iIndex].gameObject.SetActive(true);//show
        m_AwardItems[_iIndex].SetItemNum(_iNum);//number
        //show item info
        Vector3 Adjust = new Vector3(-170.0f, 0.0f, 0);
        Adjust = m_AwardItems[_iIndex].transform.TransformPoint(Adjust);
        Transform PosTransform = Singleton<UIMG>.Ins.GetUIRoot().transform.FindChild("Camera");
        Adjust = PosTransform.InverseTransformPoint(Adjust);

        //设置物品信息
        m_AwardItems[_iIndex].SetItemByConfig(_iConfigID, true, Adjust, _iNum);
    }

    private void OnClickJump()
    {
        // The object in m_QuestPanel is destroyed before the jump starts.
        GameObject.Destroy(m_QuestPanel);
        QuestUtility.QuestJump(m_iQuestID);
    }

    private void OnClickAccept() 
    {
        Singleton<QuestMG>.Ins.QueryAcceptQuest(m_iQuestID);
    }

    private void OnClickAward() 
    {
        QuestData QuestData = Singleton<QuestMG>.Ins.GetQuestData(m_iQuestID);
        // Type 1 quests always send the reward request. Other quests send it only while fewer
        // daily quests are finished than the daily total, e.g. 4 of 5 allows it, while 5 of 5
        // shows the alert instead.
        if (QuestData._QuestConfig.QuestType == 1 || Singleton<DataCenter>.Ins.m_QuestRelevantData._FinishedDailyQuestNum < Singleton<DataCenter>.Ins.m_QuestRelevantData._TotleDailyQuestNum)
        {
            Singleton<QuestMG>.Ins.QueryRewardQuest(m_iQuestID);
        }
        else
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData(210100090), null, null);
        }
    }

    private void OnClickFinish()
    {
        // The cost comes from the "FinishQuestCost" setting row, and the finish request is sent
        // only when the token check returns true.
        int NeedToken = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("FinishQuestCost").Value;
        if (Singleton<GlobalMG>.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox(ResourceType.TOKEN, NeedToken))
        {
            Singleton<QuestMG>.Ins.QueryFinishQuest(m_iQuestID);
        }
    }

    private void OnClickGiveUp()
    {
        // Only the Process case shows this button, and only for quests whose type is not 1.
        Singleton<QuestMG>.Ins.QueryGiveUpQuest(m_iQuestID);
    }

}
