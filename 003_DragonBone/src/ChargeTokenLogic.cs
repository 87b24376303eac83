/*
 * Runs the charge panel. In Awake it asks the server for platform data and subscribes to charge
 * success. In Start it builds one ChargeItemSlot per item in DataCenter's charge list and shows
 * currency and VIP progress. Choosing a slot hands the purchase to the shared ChargeController;
 * when the charge succeeds, the panel updates currencies, the local purchase count, VIP progress
 * and the slots. The back button destroys the panel, and OnDestroy unsubscribes and reports the
 * panel closed.
 */
using UnityEngine;
using System.Collections.Generic;

public class ChargeTokenLogic : MonoBehaviour
{
    public GameObject                               ChargeAwardItemPrefab;

    public GameObject                               ChargeItemPrefab;

    public GameObject                               BackBtn;

    public GameObject                               SwtitchToVIPPanelBtn;

    public UILabel                                  GoldLaber;

    public UILabel                                  TokenLaber;

    public UILabel                                  CurrentVipLv;

    public UILabel                                  sliderLaber;

    public UILabel                                  Desc;

    public UISlider                                 ProgressBar;


    /// <summary>
    /// Slot objects in the same order as m_ChargeList, which UpdateChargeItems relies on when
    /// indexing.
    /// </summary>
    List<GameObject> mItems = new List<GameObject>();

    void Awake()
    {
        // 获取管理系统可充值条目
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_LOAD_PFMDATA, null);
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.Charge_Token_Success, OnChargeSuccess);
    }


    void OnDestroy()
    {
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Charge_Token_Success, OnChargeSuccess);
        EventMG.SysEvent.PostEvent(SysEventType.UISys_DisableUI, PanelType.Charge);
    }


    // Use this for initialization
    void Start()
    {
        UIEventListener.Get(BackBtn).onClick = OnBackBtnClick;
        UIEventListener.Get(SwtitchToVIPPanelBtn).onClick = OnSwitchToVIPPanelBtnClicked;
        ChargeItemsInit();
        ChargeAwardItemsInit();

		GoldLaber.text		= Singleton<GlobalMG>.Ins.m_PlayDataController.GetCurrencyNum(ResourceType.GOLD).ToString();
		TokenLaber.text 	= Singleton<GlobalMG>.Ins.m_PlayDataController.GetCurrencyNum(ResourceType.TOKEN).ToString();

        SwtitchToVIPPanelBtn.GetComponentInChildren<UILabel>().text = Localization.instance.Get("prefabs_29_02");
        UpdateProgressBar();

        EventMG.SysEvent.PostEvent(SysEventType.UISys_EnableUI, PanelType.Charge, EventHandleType.Immediately);
    }

    void ChargeItemsInit()
    {
        mItems.Clear();
        // Found by name across the whole scene, so only one object named ChargeGrid should exist.
        GameObject grid = GameObject.Find("ChargeGrid");

        int index = 0;
        foreach (ChargeData chDates in Singleton<DataCenter>.Ins.m_ChargeList)
        {
            GameObject inst_Icon = NGUITools.AddChild(grid, ChargeItemPrefab);
            inst_Icon.GetComponent<ChargeItemSlot>().SetItemData(chDates);
            inst_Icon.GetComponent<ChargeItemSlot>().index = index;
            inst_Icon.GetComponent<ChargeItemSlot>().onItemSelected = OnSelectChargeItem;
            mItems.Add(inst_Icon);
            index++;
        }
		// Lays out the newly added children.
		grid.GetComponent<UIGrid>().Reposition();
    }

    /// <summary>
    /// Refreshes each slot from the item at the same index; the list must not have grown since
    /// ChargeItemsInit, or mItems[i] is out of range.
    /// </summary>
    void UpdateChargeItems()
    {
        for (int i = 0; i < Singleton<DataCenter>.Ins.m_ChargeList.Count; ++i)
        {
            mItems[i].GetComponent<ChargeItemSlot>().SetItemData(Singleton<DataCenter>.Ins.m_ChargeList[i]);
        }
    }

    /// <summary>
    /// Example: 40 exp of 100 needed gives the label 40/100, a slider value of 0.4 and 60
    /// remaining. Exp above the requirement clamps the slider at 1 and the remaining amount at 0.
    /// </summary>
    void UpdateProgressBar()
    {
        int crystalNeeded = Singleton<GlobalMG>.Ins.m_VIPController.GetVIPData(VIPDataType.CrystalNeedded);
        int currentExp = Singleton<GlobalMG>.Ins.m_VIPController.GetVIPData(VIPDataType.CurrentVIPExp);
        if (sliderLaber != null)
        {
            sliderLaber.text = currentExp.ToString() + "/" + crystalNeeded.ToString();
        }

        if (currentExp > crystalNeeded)
            ProgressBar.sliderValue = 1f;
        else
            ProgressBar.sliderValue = currentExp * (1f / crystalNeeded);

        int vipLevel = Singleton<DataCenter>.Ins.m_PlayerData.VIPLevel;
        string currentVip = "VIP" + vipLevel.ToString();
        // The bracket codes colour the next level in NGUI label markup.
        string nextVip = "[ffb108]" + "VIP" + (vipLevel + 1).ToString() + "[-]";

        int remaining = crystalNeeded > currentExp ? crystalNeeded - currentExp : 0;

        CurrentVipLv.text = currentVip;
        Desc.text = string.Format(Localization.instance.Get("Recharge_desc"), currentVip, remaining.ToString(), nextVip);
    }

    /// <summary>
    /// Set on selection and read again in OnChargeSuccess, so a success event must follow a
    /// selection made on this panel.
    /// </summary>
    ChargeItemSlot currentSlot;

    void OnSelectChargeItem(ChargeItemSlot slot)
    {
        currentSlot = slot;
        OnSecondConfirm();
    }



    //第二次充值确认框判断
    void OnSecondConfirm()
    {
        Singleton<GlobalMG>.Ins.m_ChargeController.ChargeSelectItem(currentSlot);
    }

    void ChargeAwardItemsInit()
    { 

    }

    void OnBackBtnClick(GameObject obj)
    {
        Object.Destroy(this.gameObject);
    }
    
    void OnSwitchToVIPPanelBtnClicked(GameObject obj)
    {
        UiFactory.Ins.ShowModalUI(UiPrefabName.VIPPanel, true, UIEffectType.SwitchIn);
    }

    /// <summary>
    /// Runs after the server check succeeds. The check handler sets VIPLevel before broadcasting,
    /// so the progress bar reads the new level.
    /// </summary>
    void OnChargeSuccess()
    {
        GoldLaber.text		= Singleton<GlobalMG>.Ins.m_PlayDataController.GetCurrencyNum(ResourceType.GOLD).ToString();
		TokenLaber.text 	= Singleton<GlobalMG>.Ins.m_PlayDataController.GetCurrencyNum(ResourceType.TOKEN).ToString();

		int productId = currentSlot.mChargeData.ID;
		// Keeps a local purchase count so that SetItemData can update the limit marker without
		// reloading. A first purchase creates a record with buycount 1, and later ones add 1.
		if(!Singleton<DataCenter>.Ins.m_BusinessDataList.ContainsKey(productId))
		{
			Cmd.BusinessData_Response data = new Cmd.BusinessData_Response();
			data.templateidx = productId;
			data.buycount = 1;
			Singleton<DataCenter>.Ins.m_BusinessDataList[productId] = data;
		}
		else
		{
			Singleton<DataCenter>.Ins.m_BusinessDataList[productId].buycount += 1;
		}

        UpdateProgressBar();
        UpdateChargeItems();

        // Month card purchases set m_authcard and refresh the benefit activity panel if one is
        // open.
        if (currentSlot.mChargeData.MonthCardDay > 0)
        {
            Singleton<DataCenter>.Ins.m_PlayerData.m_authcard = 1024;
            if (BenefitActivityLogic.s_Instance != null)
            {
                BenefitActivityLogic.s_Instance.UpdateChildAllItems(1);
            }
        }
    }
}
