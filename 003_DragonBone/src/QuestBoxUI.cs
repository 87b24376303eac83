/*
 * Shows the main quest, QuestType 1, in a box. Start subscribes UpdateData to QuestSys_UpdateData
 * and runs it once for each type-1 quest already in DataCenter. UpdateData fills the labels by
 * quest state and picks the delegate that OnClick runs. Show type 1 hides the box unless the quest
 * is achieved.
 */
using UnityEngine;
using System.Collections.Generic;

public class QuestBoxUI : MonoBehaviour {

    public UILabel m_Process;
    public UILabel m_TitleLable;
    public UILabel m_DescripLable;
    public GameObject m_CheckSprite;

    private QuestData m_DataRef;
    private ClickFunc OnClickDelegate;

    private int m_ShowType = 0;

    public delegate void ClickFunc();

    void Start()
    {
        // In this first pass each type-1 quest overwrites m_DataRef, so the last one enumerated is
        // the one shown.
        EventMG.SysEvent.AddFunc(SysEventType.QuestSys_UpdateData,new EventCenterWithFunc<SysEventType>.EventFunc( UpdateData));
        foreach (KeyValuePair<int, QuestData> _QuestData in Singleton<DataCenter>.Ins.m_QuestDatas)
        {
            if (_QuestData.Value._QuestConfig.QuestType == 1)
            {
                UpdateData(_QuestData.Value._ConfigID);
            }
        }
    }

    void OnDestroy()
    {
        EventMG.SysEvent.DelFunc(SysEventType.QuestSys_UpdateData, new EventCenterWithFunc<SysEventType>.EventFunc(UpdateData));
    }

    void UpdateData(object _Obj)
    {
        // The notice goes out before the lookup, so it fires even for unknown IDs and quests that
        // aren't main quests.
        Singleton<NotificationMG>.Ins.Broadcast<NoticeType>(AllEvent.Menu_Notice_Update, NoticeType.Quest);
        // _Obj must be a boxed int, or the cast throws.
        QuestData obj = Singleton<QuestMG>.Ins.GetQuestData((int)_Obj);
        if (obj == null)
        {
            return;
        }
        if (obj._QuestConfig.QuestType != 1)
        {
            return;
        }
        m_DataRef = obj;
        int _EventID = m_DataRef._QuestConfig.GameEventID;
        // The target after the slash is the event config's ConditionData. Achieved 3 with
        // ConditionData 10 shows "3/10".
        int _ActiveTime = Singleton<ConfigMG>.Ins.m_GameEventTable.GetConfigByKey(_EventID).ConditionData;
        switch (m_DataRef._QuestState)
        {
            case QuestState.Locked:
                OnClickDelegate = CanNotClick;
                m_Process.gameObject.SetActive(true);
                m_CheckSprite.gameObject.SetActive(false);
                // NGUI color tags: [808080] turns the text grey and [-] ends the color.
                m_Process.text = "[808080]" + (int)m_DataRef._AchieveData + "/" + _ActiveTime + "[-]";
                m_TitleLable.text = Localization.instance.Get(m_DataRef._QuestConfig.QuestName) + Localization.instance.Get(m_DataRef._QuestConfig.LockDes);
                m_DescripLable.text = "[808080]" + Localization.instance.Get(m_DataRef._QuestConfig.TargetDes) + "[-]";
                // With show type 1, a locked or in-progress quest hides the box. Only Achieve
                // reactivates it.
                if (m_ShowType == 1)
                {
                    gameObject.SetActive(false);
                }
                break;
            case QuestState.Process:
                OnClickDelegate = JumpTo;
                m_Process.gameObject.SetActive(true);
                m_CheckSprite.gameObject.SetActive(false);
                m_Process.text = (int)m_DataRef._AchieveData + "/" + _ActiveTime;
                m_TitleLable.text = Localization.instance.Get(m_DataRef._QuestConfig.QuestName);
                m_DescripLable.text = Localization.instance.Get(m_DataRef._QuestConfig.TargetDes);
                if (m_ShowType == 1)
                {
                    gameObject.SetActive(false);
                }
                break;
            case QuestState.Achieve:
                OnClickDelegate = Award;
                m_Process.gameObject.SetActive(false);
                m_CheckSprite.gameObject.SetActive(true);
                m_TitleLable.text = Localization.instance.Get(m_DataRef._QuestConfig.QuestName);
                m_DescripLable.text = "[00FF00]" + Localization.instance.Get(m_DataRef._QuestConfig.TargetDes) + "[-]";
                gameObject.SetActive(true);
                break;
            // Rewarded leaves the labels and the click delegate as they were.
            case QuestState.Rewarded:
                break;
            default:
                break;
        }
    }


    void CanNotClick()
    {
        CombatEventData eventData = new CombatEventData((object)210100094, (object)Localization.instance.Get(m_DataRef._QuestConfig.LockDes), (object)false, (object)false);
         BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert,
            GameAlertType.kPopWithCombatEventData, MsgAlertType.kNone, eventData);
    }

    void JumpTo()
    {
        QuestUtility.QuestJump(m_DataRef._ConfigID);
    }

    void Award()
    {
        Singleton<QuestMG>.Ins.QueryRewardQuest(m_DataRef._ConfigID);
    }


    /// <summary>
    /// NGUI sends the OnClick message to this object. Nothing happens until UpdateData has set a
    /// delegate.
    /// </summary>
    void OnClick()
    {
        if (OnClickDelegate != null)
        {
            OnClickDelegate();
        }
    }

    /// <summary>
    /// Takes effect only at the next UpdateData.
    /// </summary>
    public void setShowType(int type)
    {
        m_ShowType = type;
    }
}
