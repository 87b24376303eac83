/*
 * Runs the friends screen. It builds one row per friend from the data center's friend map, counts
 * down each friend's energy-collection cooldown, tracks a collection counter whose prize unlocks
 * at the cap, and shows praise buttons and a praise-reward track. Start registers notification
 * listeners and broadcasts a friend-list refresh; the reply handlers add rows, ask the main server
 * for energy data and redraw the sliders. Update ticks the cooldowns every frame. Selecting a row
 * loads that friend's team from the cache or from a server request.
 */
using System.Collections.Generic;
using Cmd;
using Net;
using UnityEngine;
using System;

public class FriendPanelUIScript : MonoBehaviour
{
    /// <summary>
    /// Parent of every friend row. Every method here that walks its children treats each child as a
    /// row carrying FriendItemUILogic.
    /// </summary>
    public UIGrid FrendGrid = null;
    public GameObject BackBtn = null;
    public GameObject SearchBtn = null;
    public GameObject RecommendBtn = null;
    public GameObject NameInputObject = null;
    public UIInput NameInput = null;
    public UILabel FriendNumLabel = null;
    public UISlider PrizeSlider = null;
    public UIButton PrizeBtn = null;
    public UILabel PrizeDescLabel = null;
    public UILabel PrizeSliderLabel = null;
    public UIButton DelBtn = null;
    public UIButton DelConfirmBtn = null;
    public UIButton ReportBtn = null;
    public UIButton RulesBtn = null;
    public UIButton refreshRewardBtn = null;
    /// <summary>
    /// Indexed in step with PraiseNoticeLabels and PraiseNoticeBg, and with the server's
    /// praised-reward list: entry i of each describes the same reward tier.
    /// </summary>
    public GameObject[] RewardItems = null;
    public GameObject[] PraiseNoticeLabels = null;
    public GameObject[] PraiseNoticeBg = null;
    public UILabel PraisePointLabel = null;
    public UISlider PraisePointSlider = null;
    /// <summary>
    /// Four team slots, filled by FindResources from children named Hero1 to Hero4.
    /// </summary>
    private RoleHeadIamgeAnimation[] _HeroHeadInfor = new RoleHeadIamgeAnimation[4];
    private GameObject[] _HeroHeadSelectedEffectGO= new GameObject[4];     
    private UILabel[] _HeroLVLabel = new UILabel[4];
    public UILabel DelBtnLabel = null;
    public UILabel DelConfirmBtnLabel = null;

    public UILabel FriendListLabel = null;
    public UILabel FriendRecommendBtnLabel = null;
    public UILabel FriendSearchBtnLabel = null;
    private  SimpleRole _currentSelectedRoleInfor = null;
    /// <summary>
    /// Friends that already have a row, keyed like m_FriendSimpleData. OnRecieveFriendList uses it
    /// to add rows only for keys not seen before.
    /// </summary>
    private Dictionary<int, SimpleRole> _friendData = new Dictionary<int, SimpleRole>();
    /// <summary>
    /// Remaining energy-collection cooldown in seconds per friend uid. Update lowers it and enables
    /// the row's button at zero.
    /// </summary>
    private Dictionary<int, float> _friendEnergySendData = new Dictionary<int, float>(); 
    /// <summary>
    /// Row logic per friend uid. refreshGetEnergyBtnState drops cooldown entries whose uid has no
    /// row here or whose row was destroyed.
    /// </summary>
    private Dictionary<int, FriendItemUILogic> _friendItemUILogicDict = new Dictionary<int, FriendItemUILogic>();
    private GameObject _currentSelectedFriendItem = null;
    /// <summary>
    /// True once the collection prize has been claimed. While it is true the prize button stays
    /// disabled even at the cap.
    /// </summary>
    private bool _isGetGift = false;
    /// <summary>
    /// Energy collections made so far. RefreshEnergySendSliderAndBtn clamps it to _getEnergyMax.
    /// </summary>
    private int _getEnergyCount = 0;
    private int _getEnergyMax = 25;
    /// <summary>
    /// Full cooldown in seconds. Start sets it to the FriendCD config value times 60, so FriendCD
    /// 30 gives 1800.
    /// </summary>
    private float _getEnergyInterval = 0.0f;
    /// <summary>
    /// These two flags record focus on the search button and the name input. SwitchBtn reads them
    /// to choose between the search and recommend buttons.
    /// </summary>
    bool m_SearchBtnSelected = false;
    bool m_NameInputSelected = false;
    /// <summary>
    /// True while rows show their delete buttons. The visible button pair (DelBtn or DelConfirmBtn)
    /// mirrors this mode.
    /// </summary>
    bool m_delState = false;
    void Awake() {
        // Flags the data center that the friend screen is open. OnDestroy clears the flag again.
        Singleton<DataCenter>.Ins.m_FriendData.IsInFriend = true;
    }
    // Use this for initialization
    void Start()
    {
        FriendListLabel.text = Localization.Localize("prefabs_43_04");
        FriendRecommendBtnLabel.text = Localization.Localize("prefabs_43_05");
        FriendSearchBtnLabel.text = Localization.Localize("prefabs_43_06");
        ReportBtn.GetComponentInChildren<UILabel>().text = Localization.Localize("Friend_003");
        RulesBtn.GetComponentInChildren<UILabel>().text = Localization.Localize("Friend_004");
        refreshRewardBtn.GetComponentInChildren<UILabel>().text = Localization.Localize("Friend_007");
        // Shows the praise-reward refresh cost, read from the FriendPraiseRefresh config entry, on
        // the refresh button's child label.
        refreshRewardBtn.transform.FindChild("refreshCostLabel").GetComponent<UILabel>().text = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("FriendPraiseRefresh").Value.ToString();
        DelBtnLabel.text = Localization.Localize("Friend_002");
        DelConfirmBtnLabel.text = Localization.Localize("Friend_014");


        _getEnergyInterval = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("FriendCD").Value * 60;

        // Every listener added here has a matching RemoveListener in OnDestroy. When you change a
        // handler's signature or event, change both places together.
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.Friend_Add_Success, OnFriendListNeedUpdate);
        Singleton<NotificationMG>.Ins.AddListener<int>(AllEvent.Friend_Praise_Success, OnPraiseFriendSuccess);
        Singleton<NotificationMG>.Ins.AddListener<int>(AllEvent.Friend_Get_Praised_Reward_Success, refreshBePraiseItemState);
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.Friend_Refresh_Friend_List_Success, OnRecieveFriendList);
        Singleton<NotificationMG>.Ins.AddListener<int, List<int>>(AllEvent.Friend_Recieve_Friend_Team_List, OnRecieveFriendTeamList);
        Singleton<NotificationMG>.Ins.AddListener<FriendEnergyData>(AllEvent.Friend_Recieve_Friend_Get_Energy_data, OnRecieveFriendSendEnergyData);
        Singleton<NotificationMG>.Ins.AddListener<bool, FriendEnergy_Response>(AllEvent.Friend_Recieve_Get_Friend_Energy_Success, OnGetEnergySuccess);
        Singleton<NotificationMG>.Ins.AddListener<List<FriendPraiseDropInfo>>(AllEvent.Friend_Refresh_Praised_Reward_Success, setBePraisedRewardItemBasicData);

        UIEventListener.Get(BackBtn).onClick = OnBackBtnClicked;
        UIEventListener.Get(SearchBtn).onClick = OnSearchBtnClicked;
        UIEventListener.Get(RecommendBtn).onClick = OnRecommendClicked;
        UIEventListener.Get(NameInputObject).onSelect = onInputLabelSelect;
        UIEventListener.Get(SearchBtn).onSelect = onSearchBtnSelect;
        UIEventListener.Get(SearchBtn).onPress = onSearchBtnPress;
        UIEventListener.Get(PrizeBtn.gameObject).onClick = OnGetPrizeBtnClicked;
        // Stays disabled until energy data arrives and RefreshEnergySendSliderAndBtn decides from
        // the count and claim flag.
        PrizeBtn.isEnabled = false;
        UIEventListener.Get(DelBtn.gameObject).onClick = OnDelFreindBtnClick;
        UIEventListener.Get(DelConfirmBtn.gameObject).onClick = OnDelFreindConfirmBtnClick;
        DelConfirmBtn.gameObject.SetActive(false);
        UIEventListener.Get(ReportBtn.gameObject).onClick = OnFriendReportBtnClick;
        UIEventListener.Get(RulesBtn.gameObject).onClick = OnFriendRulesBtnClick;
        UIEventListener.Get(refreshRewardBtn.gameObject).onClick = OnRefreshRewardBtnClick;
        // Asks for the friend list. Its success event reaches OnRecieveFriendList, which builds
        // the rows.
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Friend_Refresh_Friend_List);
        PrizeDescLabel.text = Localization.instance.Get("Friend_sendgift");
        EventMG.SysEvent.PostEvent(SysEventType.UISys_EnableUI, PanelType.Friend, EventHandleType.Immediately, EventHandleType.InUpdate);
    }

    void OnEnable()
    {
        // Re-lays out the rows whenever the panel becomes active again.
        FrendGrid.GetComponent<UIGrid>().repositionNow = true;
    }

    void OnDestroy()
    {
        Singleton<DataCenter>.Ins.m_FriendData.IsInFriend = false;
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Friend_Add_Success, OnFriendListNeedUpdate);
        Singleton<NotificationMG>.Ins.RemoveListener<int>(AllEvent.Friend_Praise_Success, OnPraiseFriendSuccess);
        Singleton<NotificationMG>.Ins.RemoveListener<int>(AllEvent.Friend_Get_Praised_Reward_Success, refreshBePraiseItemState);
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Friend_Refresh_Friend_List_Success, OnRecieveFriendList);
        Singleton<NotificationMG>.Ins.RemoveListener<int, List<int>>(AllEvent.Friend_Recieve_Friend_Team_List, OnRecieveFriendTeamList);
        Singleton<NotificationMG>.Ins.RemoveListener<FriendEnergyData>(AllEvent.Friend_Recieve_Friend_Get_Energy_data, OnRecieveFriendSendEnergyData);
        Singleton<NotificationMG>.Ins.RemoveListener<bool, FriendEnergy_Response>(AllEvent.Friend_Recieve_Get_Friend_Energy_Success, OnGetEnergySuccess);
        Singleton<NotificationMG>.Ins.RemoveListener<List<FriendPraiseDropInfo>>(AllEvent.Friend_Refresh_Praised_Reward_Success, setBePraisedRewardItemBasicData);
    }

    /// <summary>
    /// Runs every frame so row countdown labels change smoothly. Each call subtracts one frame's
    /// deltaTime.
    /// </summary>
    void Update()
    {
        refreshGetEnergyBtnState();
        // The challenge cooldown is read fresh from FriendCD.Ins every frame, and the same text
        // goes onto every row.
        refreshFriendChallangeBtnState(FriendCD.Ins.FriendChallangeCD);
    }

    void FindResources()
    {

        // Caches each slot's head, its highlight object (SoltShine) and its level label, and
        // routes slot clicks to OnHeroSelected.
        for (int i = 0; i < _HeroHeadInfor.Length; i++)
        {
            String heroName = "Hero" + (i + 1);
            _HeroHeadInfor[i] = transform.FindChild("FriendInforArea").FindChild("TeamListNode").FindChild(heroName).GetComponent<RoleHeadIamgeAnimation>();
            _HeroHeadSelectedEffectGO[i] = _HeroHeadInfor[i].transform.FindChild("SoltShine").gameObject;
            _HeroLVLabel[i] = _HeroHeadInfor[i].transform.FindChild("LevlePanel").FindChild("Label").GetComponent<UILabel>();
            UIEventListener.Get(_HeroHeadInfor[i].gameObject).onClick = OnHeroSelected;
        }
    }

    /// <summary>
    /// Draws the selected friend's team into the four slots. The team list must already be cached
    /// for _currentSelectedRoleInfor.uid, or the indexer throws.
    /// </summary>
    void FillInData()
    {
        // Each entry is a hero id. It is joined to the friend uid as a string to form the detail
        // key.
        List<int> FriendTeamList = Singleton<DataCenter>.Ins.m_FriendData.m_FriendTeamList[_currentSelectedRoleInfor.uid];
        for (int i = 0; i < _HeroHeadInfor.Length; i++)
        {
            if (i < FriendTeamList.Count)
            {
                _HeroHeadInfor[i].transform.GetComponent<BoxCollider>().enabled = true;
                _HeroHeadInfor[i].TypeGear = 1;
                // The detail key is the hero id followed by the uid's digits. Hero 101 of friend 5
                // becomes "1015", because int + string concatenates.
                _HeroHeadInfor[i].createItemAnimationGO(
                    Singleton<DataCenter>.Ins.m_FriendData.m_FriendDetailedInfor[FriendTeamList[i] + _currentSelectedRoleInfor.uid.ToString()]._ConfigId,
                    Singleton<DataCenter>.Ins.m_FriendData.m_FriendDetailedInfor[FriendTeamList[i] + _currentSelectedRoleInfor.uid.ToString()].GetQuality(),
                    Singleton<DataCenter>.Ins.m_FriendData.m_FriendDetailedInfor[FriendTeamList[i] + _currentSelectedRoleInfor.uid.ToString()].GetEvoloveStar());
                _HeroLVLabel[i].text = Singleton<DataCenter>.Ins.m_FriendData.m_FriendDetailedInfor[FriendTeamList[i] + _currentSelectedRoleInfor.uid.ToString()]._Level.ToString();
             }
            else      
            {
                // A slot with no hero is cleared: its animation is reset and its level label is
                // emptied.
                _HeroHeadInfor[i].transform.GetComponent<BoxCollider>().enabled = true;
                _HeroHeadInfor[i].ResetItemAnimationData();
                _HeroLVLabel[i].text = string.Empty;
            }
        }

        // Clears every slot highlight, so no hero appears selected after a redraw.
        for (int i = 0; i < _HeroHeadSelectedEffectGO.Length; i++)
        {
            _HeroHeadSelectedEffectGO[i].SetActive(false);
        }
    }

    /// <summary>
    /// Rebuilds every row from m_FriendSimpleData, selects the first row, reapplies the current
    /// delete mode to the new rows and asks the server for energy data.
    /// </summary>
    void RefreshFriendList()
    {
        foreach (Transform child in FrendGrid.transform)
        {
            // Destroy takes effect only at the end of the frame, so each row is deactivated first
            // to hide it at once.
            child.gameObject.SetActive(false);
            Destroy(child.gameObject);
        }

        // Both maps are emptied so they match the rows created below. _friendEnergySendData is
        // kept, so running countdowns survive a rebuild.
        _friendItemUILogicDict.Clear();
        _friendData.Clear();

        GameObject firstFriendGO = null;
        foreach(KeyValuePair<int, SimpleRole> pair in Singleton<DataCenter>.Ins.m_FriendData.m_FriendSimpleData)
        {
            GameObject go =
                NGUITools.AddChild(FrendGrid.gameObject, (GameObject)DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Prefab/UI/FriendPanel/FriendItem", typeof(GameObject)));
           
            if (firstFriendGO == null)
            {
                firstFriendGO = go;
            }
           
            
            UIEventListener.Get(go).onClick = OnFriendItemClicked;
            // This row's energy button is wired to OnFriendItemGetEnergyBtnClicked, which finds
            // the row's uid through its parents.
            UIEventListener.Get(go.GetComponent<FriendItemUILogic>().SendEnergyBtn).onClick = OnFriendItemGetEnergyBtnClicked;
            
            go.GetComponent<FriendItemUILogic>().SetData(pair.Value);
            go.GetComponent<FriendItemUILogic>().SetFriendBtnActive(false);
            go.GetComponent<FriendItemUILogic>().onSendEnergyDelegate = GetEnergyRequest;
            go.GetComponent<FriendItemUILogic>().onFriendListUpdateDelegate = OnFriendListNeedUpdate;

            _friendItemUILogicDict.Add(pair.Value.uid, go.GetComponent<FriendItemUILogic>());
            _friendData[pair.Key] = pair.Value;

            // A cooldown is seeded only for a uid that has none yet. The value is the interval
            // minus the seconds since the friend's getenergyts. With an 1800 s interval and a
            // timestamp 600 s old, 1200 s remain. A negative value is set to zero on the next
            // Update.
            if (!(_friendEnergySendData.ContainsKey(pair.Value.uid)))
            {
                float energyCD = _getEnergyInterval - ((int)UnityUtility.ConvertToUnixTimestamp(System.DateTime.Now) - pair.Value.getenergyts);
                _friendEnergySendData.Add(pair.Value.uid, energyCD);
            }
        }
        FrendGrid.Reposition();
        RefreshFriendNumLabel();
        refreshAllItemPraiseBtnState();

        // With no friends there is no first row and nothing gets selected.
        if(firstFriendGO != null)
        {
            OnFriendItemClicked(firstFriendGO);
        }
        // DelBtn is visible outside delete mode. Calling the confirm handler keeps the new rows
        // out of delete mode; otherwise delete mode is reapplied so the new rows show delete
        // buttons.
        if (DelBtn.gameObject.activeSelf)
        {
            OnDelFreindConfirmBtnClick(null);
        }
        else
        {
            OnDelFreindBtnClick(null);
        }
        object o = null;
        // The reply raises Friend_Recieve_Friend_Get_Energy_data, which sets the collection count
        // and claim flag.
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_LOAD_FRIENDSENERGY, o);    
    }

    private void RefreshGetEnergyBtn()
    {
        // Returns when nothing is selected or the selected friend has no cooldown entry.
        if ((_currentSelectedRoleInfor == null) || !(_friendEnergySendData.ContainsKey(_currentSelectedRoleInfor.uid)))
        {   
            return;
        }
    }

    private void refreshGetEnergyBtnState()
    {
        // The keys are copied because entries are removed during the loop, which would break a
        // direct enumeration of the dictionary.
        List<int> checkList = new List<int>(_friendEnergySendData.Keys);
        foreach(int itemUid in checkList)
        {
            if(!(_friendItemUILogicDict.ContainsKey(itemUid)))
            {
                _friendItemUILogicDict.Remove(itemUid);
                _friendEnergySendData.Remove(itemUid);
            }
            else if(_friendItemUILogicDict[itemUid] == null)
            {
                _friendItemUILogicDict.Remove(itemUid);
                _friendEnergySendData.Remove(itemUid);
            }
            else
            {
                _friendEnergySendData[itemUid] -= Time.deltaTime;
                if(_friendEnergySendData[itemUid] <= 0.0f)
                {
                    // Clamped to zero so the value does not keep going negative each frame after
                    // the cooldown ends.
                    _friendEnergySendData[itemUid] = 0.0f;
                    // Only rows whose energy button is active are updated. The label is cleared
                    // once the button can be pressed.
                    if (_friendItemUILogicDict[itemUid].SendEnergyBtn.activeSelf)
                    {
                        _friendItemUILogicDict[itemUid].SetSendEnrgyBtnEnable(true);
                        _friendItemUILogicDict[itemUid].SendEnergyBtnLabel.text = string.Empty;
                    }
                }
                else
                {
                    if (_friendItemUILogicDict[itemUid].SendEnergyBtn.activeSelf)
                    {
                        _friendItemUILogicDict[itemUid].SetSendEnrgyBtnEnable(false);
                        // Disabled while counting down, and the label shows the remaining seconds
                        // formatted by UnityUtility.
                        _friendItemUILogicDict[itemUid].SendEnergyBtnLabel.text = UnityUtility.GetFormatedTimeCountStringNoHour(_friendEnergySendData[_friendItemUILogicDict[itemUid].RoleInfor.uid]);
                    }
                }
            }
        }       
    }

    private void refreshFriendChallangeBtnState(float challangeCD = 0)
    {
        // Lowers the passed value by one frame. At zero or below, every row's challenge label is
        // cleared.
        challangeCD -= Time.deltaTime;
        if (challangeCD <= 0.0f)
        {
            challangeCD = 0.0f;
            foreach (int i in _friendItemUILogicDict.Keys)
            {
                _friendItemUILogicDict[i].ChallangeBtnLabel.text = string.Empty;
            }
        }
        else
        {
            foreach (int i in _friendItemUILogicDict.Keys)
            {
                _friendItemUILogicDict[i].ChallangeBtnLabel.text = UnityUtility.GetFormatedTimeCountStringNoHour(challangeCD);
            }
        }
    }

    //--------------------------Btn Handler -------------------------//
    private void OnBackBtnClicked(GameObject obj)
    {
        // Closes this panel with the switch-out effect and tells the UI system the friend panel is
        // disabled.
        UiFactory.Ins.UnshowUI(this.gameObject, UIEffectType.SwitchOut);
        EventMG.SysEvent.PostEvent(SysEventType.UISys_DisableUI, PanelType.Friend, null, EventHandleType.InUpdate);
    }
    void onInputLabelSelect(GameObject _obj, bool IsSelected)
    {
        m_NameInputSelected = IsSelected;
        // The choice is delayed by 0.1 s so that, when focus moves between the input and the
        // search button, both select flags are updated before SwitchBtn reads them.
        Invoke("SwitchBtn", 0.1f);
    }
    void SwitchBtn()
    {
        // The search button shows while either control has focus. With neither focused, the
        // recommend button returns only when the input is empty; typed text leaves the buttons as
        // they are.
        if (m_NameInputSelected || m_SearchBtnSelected) { SearchBtn.SetActive(true); RecommendBtn.SetActive(false); } else if (NameInput.text == string.Empty) { SearchBtn.SetActive(false); RecommendBtn.SetActive(true); }
    }
    void onSearchBtnSelect(GameObject _obj, bool IsSelected)
    {
        m_SearchBtnSelected = IsSelected;
        Invoke("SwitchBtn", 0.1f);
    }
    void onSearchBtnPress(GameObject _obj, bool IsDown)
    {
        // A press down marks the button as selected at once. Release leaves the flag to
        // onSearchBtnSelect.
        if (IsDown) m_SearchBtnSelected = IsDown;
    }
    private void OnRecommendClicked(GameObject obj)
    {
        // Leaves delete mode before the add-friend popup opens.
        OnDelFreindConfirmBtnClick(null);
        // The controller passes its result to OnRecieveNewFriendInfor, which opens the add-friend
        // panel.
        Singleton<GlobalMG>.Ins.m_FriendController.RecommendFriend(OnRecieveNewFriendInfor);        
    }
    private void OnSearchBtnClicked(GameObject obj)
    {
        if(NameInput.text == string.Empty)
        {
            return;
        }
        OnDelFreindConfirmBtnClick(null);
        // A name containing any keyword from the keyword table shows an alert and sends no search.
        foreach (KeyValuePair<int, KeyWordConfig> kvp in Singleton<ConfigMG>.Ins.m_KeyWordTable.GetConfig())
        {
            if (NameInput.text.Contains(kvp.Value.KeyWord))
            {
                BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData((object)210100078), null, null);
                return;
            }
        }

        Singleton<GlobalMG>.Ins.m_FriendController.SearchFriendByName(NameInput.text, OnRecieveNewFriendInfor);
    }

    private void OnSendMsgBtnClicked(GameObject obj)
    {
        if(_currentSelectedRoleInfor == null)
        {
            return;
        }
        
        // Hides this panel before opening the chat panel, which is preset to the selected friend's
        // uid and name.
        UiFactory.Ins.UnshowUI(this.gameObject, UIEffectType.None);
        GameObject go = UiFactory.Ins.ShowModalUI(UiPrefabName.JiuGuanPanel, true, UIEffectType.None);
        go.GetComponent<ChatPanelProLogic>().SetDefaultTag(TalkLocalType.Talk_Local_None, _currentSelectedRoleInfor.uid, _currentSelectedRoleInfor.rolename);
    }

    private void OnDelFreindBtnClick(GameObject go)
    {
        // Enters delete mode and swaps DelBtn for DelConfirmBtn.
        m_delState = true;
        DelBtn.gameObject.SetActive(false);
        DelConfirmBtn.gameObject.SetActive(true);

        m_delState = true;
        // Rows without FriendItemUILogic are skipped here.
        foreach (Transform child in FrendGrid.transform)
        {
            if (child.gameObject.GetComponent<FriendItemUILogic>() != null)
            {
                child.gameObject.GetComponent<FriendItemUILogic>().ShowFriendDelBtn(true);
            }
        }
    }

    /// <summary>
    /// Leaves delete mode. The sender may be null, because RefreshFriendList, OnRecommendClicked
    /// and OnSearchBtnClicked call it directly.
    /// </summary>
    private void OnDelFreindConfirmBtnClick(GameObject go)
    {
        DelBtn.gameObject.SetActive(true);
        DelConfirmBtn.gameObject.SetActive(false);
        m_delState = false;

        Transform scroll = FrendGrid.transform.parent;
        // Moves the scroll view's y offset and the panel's clip center y back to zero. Both must
        // change together, or the visible window shifts away from the rows.
        scroll.localPosition = new Vector3(scroll.localPosition.x, 0.0f, scroll.localPosition.z);                        
        Vector4 clipRange = scroll.GetComponent<UIPanel>().clipRange;
        scroll.GetComponent<UIPanel>().clipRange = new Vector4(clipRange.x, 0.0f, clipRange.z, clipRange.w);
        foreach (Transform child in FrendGrid.transform)
        {
            if (child.gameObject.GetComponent<FriendItemUILogic>() != null)
            {
                child.gameObject.GetComponent<FriendItemUILogic>().ShowFriendDelBtn(false);
            }
        }
    }

    private void OnFriendReportBtnClick(GameObject go)
    {
        // Opens the report panel as a popup. The returned object is not used.
        GameObject ui = UiFactory.Ins.ShowModalUI(UiPrefabName.FriendReportPanel, false, UIEffectType.None);
    }

    private void OnFriendRulesBtnClick(GameObject go)
    {
        UiFactory.Ins.ShowModalUI(UiPrefabName.FriendRulePanel, false, UIEffectType.None);
    }

    /// <summary>
    /// The server reply raises Friend_Refresh_Praised_Reward_Success, which sends the new list to
    /// setBePraisedRewardItemBasicData.
    /// </summary>
    private void OnRefreshRewardBtnClick(GameObject go)
    {
        Singleton<GlobalMG>.Ins.m_FriendController.RefreshBePraisedRewardList();
    }

    private void OnGetEnergyBtnClicked(GameObject go)
    {
        // Requires a selected friend; with none, reading uid throws.
        GetEnergyRequest(_currentSelectedRoleInfor.uid);
    }

    private void OnPraiseNoticeBgClicked(GameObject go)
    {
        // The tier index comes from the object's name, starting at character 6. A seven-character
        // name ending in 2 yields 2; a name whose tail is not an integer makes int.Parse throw.
        String currentItemName = go.name;
        int rewardIdPosition = int.Parse(currentItemName.Substring(6));
        // Grey is set by refreshBePraiseItemState when the praise count is below the tier's
        // NeedNum. Only then is the alert shown.
        if (go.GetComponent<UISprite>().color == Color.grey)
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData((object)210100127), null, null);
        }
    }

    /// <summary>
    /// Every energy request passes through here, from row delegates and button handlers alike.
    /// </summary>
    private void GetEnergyRequest(int uid)
    {
        // At the cap (25 by default) an alert replaces the request.
        if (_getEnergyCount >= _getEnergyMax)
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopWithCombatEventData, MsgAlertType.kNone, new CombatEventData((object)210100099, (object)(string.Empty), (object)false, (object)false), null, null);
            return;
        }

        FriendEnergy_Request r = new FriendEnergy_Request();
        r.uid = uid;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_GET_FRIENDSENERGY, r);

        // The full cooldown starts at once, before any reply. OnGetEnergySuccess later replaces it
        // with a value computed from the server's updatetime.
        _friendEnergySendData[uid] = _getEnergyInterval;
    }

    /// <summary>
    /// Row button path; it goes through GetEnergyRequest, which checks the daily maximum.
    /// </summary>
    private void OnFriendItemGetEnergyBtnClicked(GameObject go)
    {
        // Walks up from the clicked button to the row that owns it to find the friend's uid.
        int uid = NGUITools.FindInParents<FriendItemUILogic>(go).RoleInfor.uid;
        GetEnergyRequest(uid);
    }

    private void OnGetPrizeBtnClicked(GameObject go)
    {
        object o = null;
        // Sends the claim and marks the prize taken at once, so the button disables before the
        // server answers.
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_AWARD_FRIENDSENERGY, o);
        _isGetGift = true;
        RefreshEnergySendSliderAndBtn();
    }

    //-------------------------------Event Handler-------------------------//

    void OnRecieveFriendList()
    {
        // With no friends at all, the recommendation flow opens.
        if( Singleton<DataCenter>.Ins.m_FriendData.m_FriendSimpleData.Count == 0)
        {
            OnRecommendClicked(null);
        }

        GameObject firstFriendGO = null;
        foreach (KeyValuePair<int, SimpleRole> pair in Singleton<DataCenter>.Ins.m_FriendData.m_FriendSimpleData)
        {
            // Keys that already have a row are skipped, so repeated replies add only new friends.
            if (_friendData.ContainsKey(pair.Key))
            {
                continue;
            }
                _friendData.Add(pair.Key, pair.Value);
                GameObject go = NGUITools.AddChild(FrendGrid.gameObject, 
                    (GameObject)DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Prefab/UI/FriendPanel/FriendItem"));
                
                if(firstFriendGO == null)
                {
                    firstFriendGO = go;
                }
                UIEventListener.Get(go).onClick = OnFriendItemClicked;
                go.GetComponent<FriendItemUILogic>().SetData(pair.Value);
                go.GetComponent<FriendItemUILogic>().SetFriendBtnActive(false);
                go.GetComponent<FriendItemUILogic>().onSendEnergyDelegate = GetEnergyRequest;
                go.GetComponent<FriendItemUILogic>().onFriendListUpdateDelegate = OnFriendListNeedUpdate;
                // Add throws if a row for this uid already exists under another key.
                _friendItemUILogicDict.Add(pair.Value.uid, go.GetComponent<FriendItemUILogic>());
        }

        FrendGrid.Reposition();
        RefreshFriendNumLabel();
        // With no new rows, firstFriendGO is null and OnFriendItemClicked returns without changing
        // the selection.
        OnFriendItemClicked(firstFriendGO);
        // Reward data must be set before refreshBePraiseItemState, which reads each item's config
        // from that data.
        setBePraisedRewardItemBasicData(Singleton<DataCenter>.Ins.m_FriendData.m_PraisedRewardList);
        refreshBePraiseItemState();
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Friend_Praise_Point_Item);

        refreshAllItemPraiseBtnState();

        object o = null;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_LOAD_FRIENDSENERGY, o);

        // Every known friend's cooldown is recomputed from its stored getenergyts, overwriting
        // countdowns already running.
        foreach(KeyValuePair<int, SimpleRole> pair in _friendData)
        {
            float energyCD = _getEnergyInterval - ((int)UnityUtility.ConvertToUnixTimestamp(System.DateTime.Now) - pair.Value.getenergyts);
            _friendEnergySendData[pair.Key] = energyCD;
        }
    }

    void AddNewFiendToList(SimpleRole roleInfor)
    {
        // Returns early when the uid is already in the data center's friend map.
        foreach (KeyValuePair<int, SimpleRole> pair in Singleton<DataCenter>.Ins.m_FriendData.m_FriendSimpleData)
        {
            if (pair.Key == roleInfor.uid)
            {
                return;
            }
        }

        _friendData.Add(roleInfor.uid, roleInfor);

        // Same cooldown formula as in RefreshFriendList. Here an existing entry is overwritten
        // instead of kept.
        float energyCD = _getEnergyInterval - ((int)UnityUtility.ConvertToUnixTimestamp(System.DateTime.Now) - roleInfor.getenergyts);

        if (_friendEnergySendData.ContainsKey(roleInfor.uid))
        {
            _friendEnergySendData[roleInfor.uid] = energyCD;
        }
        else
        {
            _friendEnergySendData.Add(roleInfor.uid, energyCD);
        }
        
        GameObject go = NGUITools.AddChild(FrendGrid.gameObject, 
                                (GameObject)DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Prefab/UI/FriendPanel/FriendItem"));
        UIEventListener.Get(go).onClick = OnFriendItemClicked;
        go.GetComponent<FriendItemUILogic>().SetData(roleInfor);
        go.GetComponent<FriendItemUILogic>().SetFriendBtnActive(false); 
       
        FrendGrid.Reposition();
        RefreshFriendNumLabel();
    }

    /// <summary>
    /// Selects a row: the previous row is unmarked and the new one marked, then the friend's team
    /// is loaded. A null argument does nothing.
    /// </summary>
    void OnFriendItemClicked(GameObject obj)
    {

        if (obj == null)
            return;
        
        _currentSelectedRoleInfor = obj.GetComponent<FriendItemUILogic>().RoleInfor;

        if (_currentSelectedFriendItem != null)
        {
            _currentSelectedFriendItem.GetComponent<FriendItemUILogic>().SetSelected(false);
        }
        obj.GetComponent<FriendItemUILogic>().SetSelected(true);
        _currentSelectedFriendItem = obj;

        // Uses the cached team when present; otherwise asks the server.
        GetFriendTeamList(_currentSelectedRoleInfor.uid);
    }

    void OnRecieveNewFriendInfor(SimpleRole_List roleInfor)
    {     
        UiFactory.Ins.ShowModalUI(UiPrefabName.FriendAddPanel, false, UIEffectType.PopOut).GetComponent<FriendAddPanelLogic>().SetFriendData(roleInfor);
    }

    void OnFriendListNeedUpdate()
    {
        // The selection is cleared first because the rows it pointed at are about to be destroyed.
        _currentSelectedRoleInfor = null;
        RefreshFriendList();
        RefreshEnergySendSliderAndBtn();
    }

    /// <summary>
    /// Records the praise, signals that praise points changed, lowers the player's gold by the
    /// FriendPraiseCost config value, and disables only that friend's praise button.
    /// </summary>
    void OnPraiseFriendSuccess(int _praisedUid)
    {
        Singleton<DataCenter>.Ins.m_FriendData.AddFriendToPraisedFriendsList(_praisedUid);
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Friend_Praise_Point_Item);
        Singleton<NotificationMG>.Ins.Broadcast<int>(AllEvent.Player_Gold_Change, -Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("FriendPraiseCost").Value);
        refreshAllItemPraiseBtnState(_praisedUid);
    }

    void OnRefreshFriendListClicked(GameObject obj)
    {
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Friend_Refresh_Friend_List);
    }

    void OnHeroSelected(GameObject obj)
    {
        if (_currentSelectedRoleInfor == null)
        {
            return;
        }
        char[] nameChars = obj.name.ToCharArray();
        // The slot index comes from the last character of the name, so Hero3 gives 2. Names ending
        // in a non-digit make int.Parse throw.
        int heroIndex = int.Parse(nameChars[nameChars.Length - 1].ToString()) - 1;
        List<int> teamList = Singleton<DataCenter>.Ins.m_FriendData.m_FriendTeamList[_currentSelectedRoleInfor.uid];
        // A click on an empty slot, one past the team's length, does nothing.
        if (heroIndex >= teamList.Count)
        {
            return;
        }
        for (int i = 0; i < _HeroHeadSelectedEffectGO.Length; i++)
        {
            // Only the highlight whose parent is the clicked head turns on.
            if (obj == _HeroHeadSelectedEffectGO[i].transform.parent.gameObject)
            {
                _HeroHeadSelectedEffectGO[i].SetActive(true);
            }
            else
            {
                _HeroHeadSelectedEffectGO[i].SetActive(false);
            }
        }
        GameObject go = UiFactory.Ins.ShowModalUI(UiPrefabName.TeamInforPanel, false,UIEffectType.None);
        go.GetComponent<TeamInforPanelLogic>().SetFriendUID(_currentSelectedRoleInfor.uid, heroIndex, TeamType.FRIEND);
    }

    /// <summary>
    /// The list is stored under the uid given in id, and an existing entry is not replaced.
    /// </summary>
    void OnRecieveFriendTeamList(int id ,List<int> teamList)
    {
        // Team lists that arrive while nothing is selected are dropped and not cached.
        if (_currentSelectedRoleInfor == null)
        {
            return;
        }
        if (!Singleton<DataCenter>.Ins.m_FriendData.m_FriendTeamList.ContainsKey(id))
        {
            Singleton<DataCenter>.Ins.m_FriendData.m_FriendTeamList.Add(id, teamList);
        }
    }

    void OnRecieveFriendSendEnergyData(FriendEnergyData data)
    {
        // isaward 1 means the prize is already claimed; any other value means it is not.
        if(data.isaward == 1)
        {
            _isGetGift = true;
        }
        else
        {
            _isGetGift = false;
        }
        _getEnergyCount = data.getcount;
        RefreshEnergySendSliderAndBtn();
        
    }

    void OnGetEnergySuccess(bool isSuccess, FriendEnergy_Response response)
    {
       
        // The cooldown is recomputed from the server's updatetime whether the request succeeded or
        // not, so a failed request still shows the server's timer.
        float energyCD = _getEnergyInterval - ((int)UnityUtility.ConvertToUnixTimestamp(System.DateTime.Now) - response.updatetime);
        _friendEnergySendData[response.uid] = energyCD;
        
        // The stored timestamp is updated so later rebuilds compute the same cooldown. The uid
        // must exist in m_FriendSimpleData, or the indexer throws.
        Singleton<DataCenter>.Ins.m_FriendData.m_FriendSimpleData[response.uid].getenergyts = response.updatetime;
        
        if (isSuccess)
        {
            // Only a success raises the count and grants the energy set by the FriendEnergy config
            // value.
            _getEnergyCount++;
            RefreshEnergySendSliderAndBtn();

            int addEnergyCount = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("FriendEnergy").Value;
            Singleton<NotificationMG>.Ins.Broadcast<int>(AllEvent.Player_Energy_Change, addEnergyCount);
            EventMG.GameEvent.PostEvent(GameEventType.StealPhysicalTimes, null, null, EventHandleType.InUpdate);
        }
    }

    void RefreshFriendNumLabel()
    {
        // Shows the friend count against the VIP-dependent maximum, for example 12/50 after the
        // localized prefix.
        FriendNumLabel.text = Localization.instance.Get("Friend_005") + " " + Singleton<DataCenter>.Ins.m_FriendData.m_FriendSimpleData.Count + "/" + Singleton<GlobalMG>.Ins.m_VIPController.GetVIPData(VIPDataType.MaxNumOfFriends);
    }

    void RefreshEnergySendSliderAndBtn()
    {
        // The count is clamped so the slider never passes full and the prize condition can match
        // exactly.
        if (_getEnergyCount > _getEnergyMax)
        {
            _getEnergyCount = _getEnergyMax;
        }

        // The prize unlocks only at exactly the cap and only while it is unclaimed.
        if (!_isGetGift && _getEnergyCount == _getEnergyMax)
        {
            PrizeBtn.isEnabled = true;
        }
        else
        {
            PrizeBtn.isEnabled = false;
        }
        // With 10 of 25 the slider reads 0.4 and the label reads 10/25.
        PrizeSlider.sliderValue = (float)_getEnergyCount / (float)_getEnergyMax;
        PrizeSliderLabel.text = _getEnergyCount.ToString() + "/" + _getEnergyMax.ToString();
    }


    /// <summary>
    /// A uid of 0 re-evaluates every row from the praised list; any other uid only disables that
    /// friend's praise button.
    /// </summary>
    private void refreshAllItemPraiseBtnState(int uid = 0)
    {
        if((Singleton<DataCenter>.Ins.m_FriendData.m_PraisedFriends == null) || (FrendGrid == null))
        {
            return;
        }

        if(uid == 0)
        {
            foreach (Transform child in FrendGrid.transform)
            {
                FriendItemUILogic currentItemScript = child.GetComponent<FriendItemUILogic>();
                int friendItemUid = currentItemScript.GetFriendItemUid();
                // A row can be praised only when its friend is not yet in the praised list.
                currentItemScript.setPraiseBtnState(!Singleton<DataCenter>.Ins.m_FriendData.isFriendHasBePraised(friendItemUid));
            }
        }
        else
        {
            foreach (Transform child in FrendGrid.transform)
            {
                FriendItemUILogic currentItemScript = child.GetComponent<FriendItemUILogic>();
                int friendItemUid = currentItemScript.GetFriendItemUid();
                if (uid == friendItemUid)
                {
                    currentItemScript.setPraiseBtnState(false);
                }
            }
        }
    }

    private void setBePraisedRewardItemBasicData(List<FriendPraiseDropInfo> _PraisedRewardList)
    {
        // The reward list must hold at least as many entries as RewardItems, or the index throws.
        for (int index = 0; index < RewardItems.Length; index++)
        {
            GetRewardItemLogic currentRewardItemLogic = RewardItems[index].GetComponent<GetRewardItemLogic>();
            FriendPraiseDropInfo currentRewardData = _PraisedRewardList[index];
            // The tier config comes from reward_idx and the icon from itemid, so each slot shows
            // the reward and the praise count it needs.
            FriendPraiseConfig currentFriendPraiseConfig = Singleton<ConfigMG>.Ins.m_FriendPraiseTable.GetConfigByKey((int)currentRewardData.reward_idx);
            ItemConfig currentItemConfig = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(currentRewardData.itemid);
            
            currentRewardItemLogic.setIconState(currentItemConfig, (int)currentRewardData.itemnum);
            currentRewardItemLogic.setFriendItemData(currentFriendPraiseConfig);
            
            PraiseNoticeLabels[index].GetComponent<UILabel>().text = currentFriendPraiseConfig.NeedNum.ToString();
            // Notice click handlers are set again on every call; assigning onClick replaces the
            // old handler instead of adding a second one.
            UIEventListener.Get(PraiseNoticeBg[index]).onClick = OnPraiseNoticeBgClicked;
        }
    }

    private void refreshBePraiseItemState(int justRewardId = 0)
    {
        // A nonzero id is the reward just claimed, recorded before the tiers are re-evaluated. An
        // id of 0 only redraws.
        if (justRewardId != 0)
        {
            Singleton<DataCenter>.Ins.m_FriendData.addReceivedAwardId(justRewardId);
        }
        refreshBePraisedLabelsAndSlider();

        for (int index = 0; index < RewardItems.Length; index++)
        {
            GetRewardItemLogic currentRewardItemLogic = RewardItems[index].GetComponent<GetRewardItemLogic>();
            FriendPraiseConfig currentFriendPraiseConfig = currentRewardItemLogic.GetCurrentFriendPraiseConfig();

            // Order matters: a claimed reward shows as received even if its conditions are still
            // met.
            if (Singleton<DataCenter>.Ins.m_FriendData.isAwardHasBeReceived(currentFriendPraiseConfig.ID))
            {
                currentRewardItemLogic.setReceivedState(RewardState.HasReceive);
            }
            else if((Singleton<DataCenter>.Ins.m_FriendData.m_BePraiseCount >= currentFriendPraiseConfig.NeedNum)
                    && (Singleton<DataCenter>.Ins.m_PlayerData.VIPLevel >= int.Parse(currentFriendPraiseConfig.NeedVIp)))
            {
                currentRewardItemLogic.setReceivedState(RewardState.CanReceive);
            }
            else
            {
                currentRewardItemLogic.setReceivedState(RewardState.CannotReceive);
            }

            // The notice colour checks only the praise count, not VIP. OnPraiseNoticeBgClicked
            // reads grey to decide whether to warn.
            if (Singleton<DataCenter>.Ins.m_FriendData.m_BePraiseCount >= currentFriendPraiseConfig.NeedNum)
            {
                PraiseNoticeBg[index].GetComponent<UISprite>().color = Color.white;
            }
            else
            {
                PraiseNoticeBg[index].GetComponent<UISprite>().color = Color.grey;
            }
        }
    }
    

    private void refreshBePraisedLabelsAndSlider()
    {
        // The NeedNum of the config entry with key 110003003 is the top of the praise slider.
        int _praiseConfigUpLimit = Singleton<ConfigMG>.Ins.m_FriendPraiseTable.GetConfigByKey(110003003).NeedNum;
        PraisePointLabel.text = Singleton<DataCenter>.Ins.m_FriendData.m_BePraiseCount + "/" + _praiseConfigUpLimit;
        // With 12 praises and a limit of 30 the label reads 12/30 and the slider reads 0.4.
        PraisePointSlider.sliderValue = (float)Singleton<DataCenter>.Ins.m_FriendData.m_BePraiseCount / (float)_praiseConfigUpLimit;
    }

    public void GetFriendTeamList(int UID)
    {
        // On a cache hit the handler runs directly, as if the reply had just arrived.
        if (Singleton<DataCenter>.Ins.m_FriendData.m_FriendTeamList.ContainsKey(UID))
        {
            List<int> teamList = Singleton<DataCenter>.Ins.m_FriendData.m_FriendTeamList[UID];
            OnRecieveFriendTeamList(UID, teamList);
        }
        else
        {
            GetTeam_Request teamRequest = new GetTeam_Request();
            teamRequest.uid = UID;
            teamRequest.type = TeamType.FRIEND;
          
            // The reply is expected to raise Friend_Recieve_Friend_Team_List, which caches the
            // list under the friend's uid.
            BaseMonoMG<NetMG>.Ins.SendToMainSrv<GetTeam_Request>(NetProtocol.CP_TEAM_HEROS, teamRequest);
            CP_TEAM_HEROS_Handler.setMark();
        }
    }
}
