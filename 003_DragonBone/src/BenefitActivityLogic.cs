using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The benefit activity panel (BenefitActivityPanel): one entry on the left for each activity type
/// of the Activity table that is running (EActivityType, BenefitActivityData.HasActivity), with a
/// red point while it has something to claim; selecting an entry shows that type's content node on
/// the right (ActivityContents, indexed by type). Its counts live in BenefitActivityData.
/// </summary>
public class BenefitActivityLogic : MonoBehaviour
{
    public static BenefitActivityLogic s_Instance;

    public GameObject BackBtn;
    public GameObject ActivityItemLayer;
    public GameObject[] ActivityContents = new GameObject[(int)EActivityType.Count];

    private Dictionary<int, BenefitActivityItem> m_Items = new Dictionary<int, BenefitActivityItem>();
    private int m_InitActivityType = 0;
    private int m_SelectedType = 0;

    /// <summary>
    /// Whether the player meets an activity's condition: the VIP level for VIP gifts, the role level
    /// for level gifts; a one-time activity (new user, month card) only while it is not claimed.
    /// </summary>
    public static bool ValidateActive(ActivityConfig ac)
    {
        if (ac == null)
            return false;
        switch ((EActivityType)ac.Type)
        {
            case EActivityType.VIP:
                return DataCenter.Ins.m_PlayerData.VIPLevel >= ac.Condition1;
            case EActivityType.Level:
                return UnityUtility.GetUserLevel() >= ac.Condition1;
            case EActivityType.NewUser:
            case EActivityType.MonthCard:
                return !BenefitActivityData.IsPostingActive(ac);
            default:
                return true;
        }
    }

    void Awake()
    {
        s_Instance = this;
    }

    void OnDestroy()
    {
        if (s_Instance == this)
            s_Instance = null;
    }

    void Start()
    {
        UIEventListener.Get(BackBtn).onClick = OnBackBtnClicked;
        GameObject original = Singleton<InputOutputMG>.Ins.LoadResource("Prefab/UI/BenefitActivity/BenefitActivityItem");
        for (int type = (int)EActivityType.None + 1; type < (int)EActivityType.Count; ++type)
        {
            if (BenefitActivityData.s_Instance == null || !BenefitActivityData.s_Instance.HasActivity(type))
                continue;
            GameObject go = NGUITools.AddChild(ActivityItemLayer, original, true);
            go.name += type.ToString();
            BenefitActivityItem item = go.GetComponent<BenefitActivityItem>();
            item.ActivetyItemID = type;
            item.m_ActivityLogic = this;
            m_Items[type] = item;
        }
        UIGrid grid = ActivityItemLayer.GetComponent<UIGrid>();
        if (grid != null)
            grid.Reposition();

        UpdateChildAllItems(m_InitActivityType);
        if (m_Items.Count > 0)
        {
            int type = m_Items.ContainsKey(m_InitActivityType) ? m_InitActivityType : new List<int>(m_Items.Keys)[0];
            SelectItemObject(m_Items[type].gameObject);
        }
    }

    void OnBackBtnClicked(GameObject go)
    {
        UiFactory.Ins.UnshowUI(gameObject, UIEffectType.None);
    }

    /// <summary>
    /// The activity type to show first (a jump passes it; 0 shows the first entry).
    /// </summary>
    public void SetInitActivityType(int type)
    {
        m_InitActivityType = type;
        BenefitActivityItem item;
        if (m_Items.TryGetValue(type, out item))
            SelectItemObject(item.gameObject);
    }

    public void SelectItemObject(GameObject itemObject)
    {
        BenefitActivityItem item = itemObject.GetComponent<BenefitActivityItem>();
        if (item == null)
            return;
        m_SelectedType = item.ActivetyItemID;
        for (int type = 0; type < ActivityContents.Length; ++type)
        {
            if (ActivityContents[type] != null)
                ActivityContents[type].SetActive(type == m_SelectedType);
        }
    }

    /// <summary>
    /// Counts the claimable activities again and refreshes every entry's red point; the content of
    /// the given type is shown again when it is the one on screen.
    /// </summary>
    public void UpdateChildAllItems(int type)
    {
        if (BenefitActivityData.s_Instance == null)
            return;
        BenefitActivityData.s_Instance.UpdateActivtyCounts();
        foreach (KeyValuePair<int, BenefitActivityItem> kv in m_Items)
        {
            kv.Value.setShowRedPointState(BenefitActivityData.s_Instance.ActivitySubItemCount(kv.Key) > 0);
        }
        BenefitActivityItem item;
        if (type == m_SelectedType && m_Items.TryGetValue(type, out item))
            SelectItemObject(item.gameObject);
    }

    /// <summary>
    /// One activity of this type was claimed (BenefitActivityData has counted it down already).
    /// </summary>
    public void UpdateActivityItemCount(int type)
    {
        BenefitActivityItem item;
        if (BenefitActivityData.s_Instance != null && m_Items.TryGetValue(type, out item))
            item.setShowRedPointState(BenefitActivityData.s_Instance.ActivitySubItemCount(type) > 0);
    }

    public void UpdateFreeCounts(int count, bool refresh)
    {
        if (BenefitActivityData.s_Instance != null)
            BenefitActivityData.s_Instance.UpdateFreeCounts(count, refresh);
        UpdateActivityItemCount((int)EActivityType.Lotter);
    }

    /// <summary>
    /// A gift code the server refused: the error number is shown as its message.
    /// </summary>
    public void OnReciveActivetionCode(ushort errorCode)
    {
        BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal,
            MsgAlertType.kNone, new CombatEventData((int)errorCode), null);
    }
}
