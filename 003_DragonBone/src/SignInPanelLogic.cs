/*
 * Shows the daily sign-in panel. Start builds one SignAwardItemSlot per entry in DataCenter's sign
 * list, hooks slot clicks and the CP_EXTRACT_SIGN reply, and fills the counter and labels.
 * Clicking a slot in state 2 or 3 sends its templateidx. The reply carries that id back, and
 * OnSignSrvResponse finds the slot, charges the make-up cost when its state was 3, and shows the
 * awarded items. It then marks the slot state 1, calls m_SignRefreshDele and recounts signed days.
 */
using UnityEngine;
using System;

public class SignInPanelLogic : MonoBehaviour 
{
    public GameObject ItemLayer;
    public GameObject CloseBtn;
    public GameObject RuleBtn;



    private GameObject signAwardItemPrefab;

    public UILabel SignCount;
    public UILabel SignTitle;        // 签到页面的标题
    public UILabel SignRule_Title;   // 签到规则按钮标题

    /// <summary>
    /// Must be assigned before a successful sign reply arrives, because OnSignSrvResponse calls it
    /// without a null check.
    /// </summary>
    public System.Action m_SignRefreshDele; //签到通知外面更新的委托

    SignAwardItemSlot m_currentSlot;
    System.Collections.Generic.List<SignAwardItemSlot> m_SignAwardItemSlotList = new System.Collections.Generic.List<SignAwardItemSlot>();

    void Start () 
    {
        UIEventListener.Get(CloseBtn).onClick = OnCloseBtnClick;
        UIEventListener.Get(RuleBtn).onClick = OnRuleBtnClick;
        // The protocol listener is added in Start and removed in OnDestroy.
        EventMG.ProtocolEvent.AddFunc(Net.NetProtocol.CP_EXTRACT_SIGN, OnSignSrvResponse);

        signAwardItemPrefab = Singleton<InputOutputMG>.Ins.LoadResource("Prefab/UI/Activity/SignAwardItem");
        // With no sign list, Start returns after registering its listeners, leaving no slots and
        // the counter and labels unset.
        if (Singleton<DataCenter>.Ins.m_SignListData == null)
        {
            DebugEx.Error("DataCenter.Ins.m_SignListData is null");
            return;
        }

        int signItemCount = Singleton<DataCenter>.Ins.m_SignListData.list.Count;
        m_SignAwardItemSlotList.Clear();
        for (int i = 0; i < signItemCount; ++i)
        {
            GameObject itemGo = NGUITools.AddChild(ItemLayer, signAwardItemPrefab);
            SignAwardItemSlot slot = itemGo.GetComponent<SignAwardItemSlot>();
            slot.SetSignAwardItem(Singleton<DataCenter>.Ins.m_SignListData.list[i]);
            slot.m_OnClickDele = new SignAwardItemSlot.OnClickDele(OnSignClick);
            m_SignAwardItemSlotList.Add(slot);
        }

        // The grid reposition is deferred 0.02 s with Invoke, so it runs after every slot has been
        // added.
        Invoke("RefreshGrid",0.02f);

        RefreshSignCount();
        // 设置签到界面的说明文字， 标题文字，规则按钮文字
        setPanelLabel();
    }

    void OnDestroy()
    {
        EventMG.ProtocolEvent.DelFunc(Net.NetProtocol.CP_EXTRACT_SIGN, OnSignSrvResponse);
    }

   /// <summary>
   /// 设置签到界面的说明文字， 标题文字，规则按钮文字
   /// </summary>
	void setPanelLabel()
    {
        SignTitle.text = Localization.instance.Get("prefabs_02_01");
        SignRule_Title.text = Localization.instance.Get("prefabs_02_02");
    }

    SignAwardItemSlot GetSignAwardItemSlotById(int Configid)
    {
        foreach (SignAwardItemSlot slot in m_SignAwardItemSlotList)
        {
            // Returns the first slot whose data has this templateidx, or null when none matches.
            if (Configid == slot.currenrSignData.templateidx)
            {
                return slot;
            }
        }

        return null;
    }

    Cmd.Sign GetSignAwardItemDataById(int Configid)
    {
        // The same linear search, but over the raw sign list rather than the slots.
        foreach (Cmd.Sign sign in Singleton<DataCenter>.Ins.m_SignListData.list)
        {
            if (Configid == sign.templateidx)
            {
                return sign;
            }
        }
        return null;
    }

    void RefreshGrid()
    {
        ItemLayer.GetComponent<UIGrid>().Reposition();
    }

    void RefreshSignCount()
    {
        int count = 0;
        foreach (Cmd.Sign sign in Singleton<DataCenter>.Ins.m_SignListData.list)
        {
            // Only state 1 counts as signed. Example: states 1, 1, 2, 3 give a count of 2.
            if (sign.state == 1)
            {
                ++count;
            }            
        }
        SignCount.text = string.Format(Localization.instance.Get("SignText_002"), count.ToString());
    }

   

    void OnSignSrvResponse(object _Data)
    {
        // The event payload carries the error code first, then the reply body, then the request
        // body.
        ushort errCode = (ushort)EventData.First(_Data);
        if (errCode != (ushort)EErrorCode.EC_SUCCESS)
        {
            Debug.Log("CP_EXTRACT_SIGN return error: " + errCode.ToString());
            return;
        }

       
        byte[] _MsgBuffer = (byte[])EventData.Second(_Data);
        byte[] msgSend = (byte[])EventData.Third(_Data);

        // The request body is the templateidx sent by SendSignToSrv, so the reply is matched to
        // its slot by id rather than by m_currentSlot.
        int _templeID = ProtoBuf.SerializerFunc.Deserialize<int>(msgSend);

        Cmd.ItemList_Response list = ProtoBuf.SerializerFunc.Deserialize<Cmd.ItemList_Response>(_MsgBuffer);

        SignAwardItemSlot slot = GetSignAwardItemSlotById(_templeID);
        if (slot == null)
        {
            return;
        }

        // State 3 must be checked before it is overwritten with 1 below, or the make-up cost would
        // never be charged.
        if (slot.currenrSignData.state == 3)
        {
            // 补签要扣钱
            int cost = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("SignCost").Value; ;
            // The configured SignCost is broadcast as a negative token change.
            Singleton<NotificationMG>.Ins.Broadcast<int>(AllEvent.Player_Token_Change, -cost);
        }
        Singleton<GlobalMG>.Ins.m_AwardController.ShowAwardFromSrv(list);

        slot.currenrSignData.state = 1;
        slot.SetSignAwardItem(slot.currenrSignData);

        m_SignRefreshDele();

        RefreshSignCount();
    }

    void OnSignClick(SignAwardItemSlot slot)
    {
        m_currentSlot = slot;
        int signState = m_currentSlot.currenrSignData.state;

        // State 2 (today) and state 3 (make-up sign, charged on success) send a request.
        if (signState == 2 || signState == 3)
        {
             // 点击的是今日签到
            SendSignToSrv();
        }
        else
        {
            // 如果已经领取，点击无效
            return;
        }

       
    }

    void SendSignToSrv()
    {
        // Uses m_currentSlot, which OnSignClick sets just before calling this.
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<System.Object>(Net.NetProtocol.CP_EXTRACT_SIGN, m_currentSlot.currenrSignData.templateidx);
    }

    void OnCloseBtnClick(GameObject obj)
    {
        // Destroying the panel runs OnDestroy, which removes the protocol listener.
        UnityEngine.Object.Destroy(this.gameObject);
    }

    void OnRuleBtnClick(GameObject obj)
    {
        UiFactory.Ins.ShowModalUI(UiPrefabName.SignInRulePanel, false, UIEffectType.PopOut);
    }
    void Update() 
    {
    
    }

}
