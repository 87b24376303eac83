/*
 * Runs a scrolling quest list with two pages: daily tasks, and main plus sub quests, built from
 * DataCenter quest data. A page toggle fills showQuestType, rebuilds and sorts m_QuestIDList, adds
 * five cell objects and sets the scroll panel's item count; ScrollItemDataChange binds cells to
 * IDs from that list. Quest update events rebuild the list and refresh the two indicator sprites
 * for unclaimed rewards, and the receive button requests rewards for all achieved quests at once.
 * Start must run before the page handlers, since it finds the scroll panel, cell prefab and labels
 * they use.
 */
using UnityEngine;
using System.Collections.Generic;

public class QuestPanelUIScript : MonoBehaviour {
  public GameObject CloseBtn;
  public GameObject ReceiveBtn;
  public GameObject QuestList;
  public UILabel panelTitle;
  public UILabel rewardLabel;
  public UICheckbox taskCheckBox;
  public UICheckbox achieveCheckBox;
  public GameObject ShowLabel;

  private UILabel taskTitle;
  private UILabel achieveTitle;
  private GameObject taskSprite;
  private GameObject achieveSprite;
  [HideInInspector]
  private UIDraggablePanelEx m_DraggablePanel = null;
  [HideInInspector]
  private GameObject m_CellItemNode = null;
  private GameObject PrayerCellPrefab = null;
  /// <summary>
  /// Quest IDs for the current page in display order; data index i in the scroll panel reads entry
  /// i.
  /// </summary>
  private List<int> m_QuestIDList = new List<int>();
  /// <summary>
  /// Quest types shown on the current page, as ints compared against QuestConfig.QuestType.
  /// </summary>
  private List<int> showQuestType = new List<int>();

  void Awake() {
  }
	// Use this for initialization
  void Start()
  {
    EventMG.SysEvent.AddFunc(SysEventType.QuestSys_UpdateData, UpdateQuestCellList);
    UIEventListener.Get(CloseBtn).onClick   = OnCloseBtnClicked;
    UIEventListener.Get(ReceiveBtn).onClick = OnReceiveBtnClicked;
    m_DraggablePanel = gameObject.GetComponentInChildren<UIDraggablePanelEx>();
    PrayerCellPrefab = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Prefab/UI/Quest/QuestCellPanel", typeof(GameObject)) as GameObject;
    taskTitle = taskCheckBox.GetComponentInChildren<UILabel>();
    achieveTitle = achieveCheckBox.GetComponentInChildren<UILabel>();
    taskSprite = taskCheckBox.transform.FindChild("Sprite").gameObject;
    achieveSprite = achieveCheckBox.transform.FindChild("Sprite").gameObject;
    // Each indicator is on when a quest of its types waits in the Achieve state; the achieve
    // indicator also counts Activity quests.
    bool isDaily = hasUnReward(QuestMode.Daily);
    bool isMain = hasUnReward(QuestMode.Main) || hasUnReward(QuestMode.Sub) || hasUnReward(QuestMode.Activity);
    taskSprite.SetActive(isDaily);
    achieveSprite.SetActive(isMain);
    // When only daily quests have rewards waiting, the task page is checked instead of the achieve
    // page.
    if (!isMain && isDaily)
    {
      achieveCheckBox.isChecked = false;
      taskCheckBox.isChecked = true;
    }
    ShowLabel.GetComponent<UILabel>().text  = Localization.instance.Get("prefabs_quest_03");
    ShowLabel.SetActive(false);
  }

  void OnDestroy()
  {
    EventMG.SysEvent.DelFunc(SysEventType.QuestSys_UpdateData, UpdateQuestCellList);
    // Pairs with the UI enable event posted each time a page adds its cells.
    EventMG.SysEvent.PostEvent(SysEventType.UISys_DisableUI, PanelType.Quest);
  }

  void addQuestToPanel()
  {
    if (PrayerCellPrefab == null)
      return;
    // Five cells are added per call, each renamed with its index and given the data callback.
    for (int i = 0; i < 5; ++i)
    {
      GameObject childItem = NGUITools.AddChild(QuestList, PrayerCellPrefab);
      childItem.name += i.ToString();
      m_DraggablePanel.AddChildGameObject(childItem);
      m_DraggablePanel.SetItemDataUpdate(ScrollItemDataChange);
    }
    UpdateDraggable();
    EventMG.SysEvent.PostEvent(SysEventType.UISys_EnableUI, PanelType.Quest, EventHandleType.Immediately);
    setPanelLabel();
  }

  void setPanelLabel()
  {
    panelTitle.text  = Localization.instance.Get("prefabs_85_01");
    rewardLabel.text = Localization.instance.Get("prefabs_85_02");
    taskTitle.text   = Localization.instance.Get("prefabs_quest_01");
    achieveTitle.text = Localization.instance.Get("prefabs_quest_02");
  }

  void OnCloseBtnClicked(GameObject go)
  {
    Destroy(transform.gameObject);
  }

  void OnReceiveBtnClicked(GameObject go)
  {
    // Collects every quest in the Achieve state, of any type, into one batch, and nothing is sent
    // when there are none.
    Cmd.TaskIdxList rewardlist = new Cmd.TaskIdxList();
    foreach (var item in Singleton<DataCenter>.Ins.m_QuestDatas)
    {
      if (item.Value._QuestState == QuestState.Achieve)
      {
        Cmd.TaskIdx temp = new Cmd.TaskIdx();
        temp.taskid = item.Key;
        rewardlist.list.Add(temp);
      }
    }
    if (rewardlist.list.Count > 0)
      BaseMonoMG<NetMG>.Ins.SendToMainSrv<Cmd.TaskIdxList>(Net.NetProtocol.CP_REWARD_TASKLIST, rewardlist);
  }

  void OnTaskPageBtnClicked(bool isActive)
  {
    if (!isActive)
      return;
    DebugEx.Info("task page");
    showQuestType.Clear();
    showQuestType.Add((int)QuestMode.Daily);
    // The list must be rebuilt before cells are added, because UpdateDraggable sets the item count
    // from m_QuestIDList.
    InitQuestCellList();
    addQuestToPanel();
    m_DraggablePanel.ResetPosition();
    panelTitle.text  = Localization.instance.Get("prefabs_quest_01");
    // An empty daily page shows the notice label, while the achieve page always hides it.
    if (m_DraggablePanel.ItemMaxCount == 0)
    {
      ShowLabel.SetActive(true);
    }
  }

  void OnAchievePageBtnClicked(bool isActive)
  {
    if (!isActive)
      return;
    DebugEx.Info("achieve page");
    showQuestType.Clear();
    showQuestType.Add((int)QuestMode.Main);
    showQuestType.Add((int)QuestMode.Sub);
    InitQuestCellList();
    addQuestToPanel();
    m_DraggablePanel.ResetPosition();
    panelTitle.text = Localization.instance.Get("prefabs_quest_02");
    ShowLabel.SetActive(false);
  }

  /// <summary>
  /// True as soon as one quest of the given type is in the Achieve state, and false when none
  /// matches.
  /// </summary>
  bool hasUnReward(QuestMode type)
  {
    foreach (var item in Singleton<DataCenter>.Ins.m_QuestDatas)
    {
      int mode = item.Value._QuestConfig.QuestType;
      int state = (int)item.Value._QuestState;
      if (mode == (int)type && state == (int)QuestState.Achieve)
        return true;
    }
    return false;
  }

  void InitQuestCellList()
  {
    m_QuestIDList.Clear();
    foreach (var item in Singleton<DataCenter>.Ins.m_QuestDatas)
    {
      int mode = item.Value._QuestConfig.QuestType;
      int state = (int)item.Value._QuestState;
      // Daily quests that are Locked or Active are left out, while other types are listed in any
      // state.
      if (mode == (int)QuestMode.Daily)
      {
        if (state == (int)QuestState.Locked) 
            continue;
        if (state == (int)QuestState.Active) 
            continue;
      }
      if (showQuestType.Contains(mode))
        m_QuestIDList.Add(item.Key);
    }
    // SortCompare reads DataCenter again for each pair, so every ID must still be in m_QuestDatas.
    m_QuestIDList.Sort(SortCompare);
  }

  void UpdateQuestCellList(object _Obj)
  {
    InitQuestCellList();
    UpdateDraggable();
    taskSprite.SetActive(hasUnReward(QuestMode.Daily));
    achieveSprite.SetActive(hasUnReward(QuestMode.Main) || hasUnReward(QuestMode.Sub) || hasUnReward(QuestMode.Activity));
    // Here the empty-page label appears only when the task page is checked and no items remain.
    if (m_DraggablePanel.ItemMaxCount==0 && taskCheckBox.isChecked)
    {
      ShowLabel.SetActive(true);
    }
  }

  void UpdateDraggable()
  {
    // The list view is reset before the new count and data are applied.
    UnityUtility.ResetScrollListView(QuestList, m_CellItemNode);
    if (m_DraggablePanel != null)
    {
      //设置条目总数
      m_DraggablePanel.ItemMaxCount = m_QuestIDList.Count;
      //更新条目
      m_DraggablePanel.UpdateAllItems();
    }
  }

  void ScrollItemDataChange(GameObject uiObject, int iObjectIndex, int iDataIndex)
  {
    uiObject.GetComponent<QuestCellPanelUIScript>().SetQuestPanelUIScript(this);
    // iDataIndex must be below m_QuestIDList.Count, which UpdateDraggable sets as ItemMaxCount.
    uiObject.GetComponent<QuestCellPanelUIScript>().SetQuestCellData(Singleton<DataCenter>.Ins.m_QuestDatas[m_QuestIDList[iDataIndex]]);
  }

  /// <summary>
  /// Main quests go first. Other quests with equal state are ordered by ascending Sort, and
  /// different states by the higher state first. Equal Sort values return 0.
  /// </summary>
  static int SortCompare(int aQuestID1, int aQuestID2)
  {
    QuestData data1 = Singleton<DataCenter>.Ins.m_QuestDatas[aQuestID1];
    QuestData data2 = Singleton<DataCenter>.Ins.m_QuestDatas[aQuestID2];
    bool isMain1 = data1._QuestConfig.QuestType == (int)QuestMode.Main;
    bool isMain2 = data2._QuestConfig.QuestType == (int)QuestMode.Main;
    if (isMain1 && !isMain2)
      return -1;
    if (isMain2 && !isMain1)
      return 1;
    if (data1._QuestState == data2._QuestState)
      return (data1._QuestConfig.Sort < data2._QuestConfig.Sort) ? -1 : ((data1._QuestConfig.Sort > data2._QuestConfig.Sort) ? 1 : 0);
    else
      return (data1._QuestState > data2._QuestState) ? -1 : 1;
  }
 }
