/*
 * Runs a panel where the player spends tokens to buy energy a limited number of times per VIP
 * level. Start wires the back and buy buttons, subscribes to the buy-success and VIP-data
 * notifications and reads the purchase cap from the VIP controller. It then either asks the server
 * for VIP data or reuses the cached copy, and both paths end in RefreshUI, which derives the
 * remaining count, token cost and energy amount from the stored purchase count. A buy success
 * broadcasts the energy and token changes, raises the count (clamped to the cap) and refreshes.
 * OnDestroy removes both listeners.
 */
using UnityEngine;

public class EnergyChargePanelLogic : MonoBehaviour
{
    public    GameObject BackBtn;
    public    GameObject EnergyChargeBtn;
    public    UILabel CurrentEnergyChargeTimeslabel;
    public    UILabel EnergyChargeTimesDesc;
    public    UITexture EnergyChargeTexture;
    public    UILabel GemCostLabel;
    public    UILabel CristalLabel;
    public    UILabel EnergyLabel;
    public    UILabel EnergyNumLabel;

    public UILabel ChargeEnergyButton;
    public UILabel BuyEnergyText;
    public UILabel BuyEnergyCristal;

    private   int _MaxEnergyChargeTimes;
    private   int EnergyNum;
    private   int BuyEnergyCost;

    void Start()
    {
        
        UIEventListener.Get(BackBtn).onClick = OnBackBtnClick;
        UIEventListener.Get(EnergyChargeBtn).onClick = OnEnergyChargeBtnClicked;
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.VIP_Buy_Energy_Success, OnBuyEnergySuccess);
        Singleton<NotificationMG>.Ins.AddListener<Cmd.VIPData>(AllEvent.VIP_Recieve_VIP_Data, OnRecieveVIPData);

        EnergyChargeTimesDesc.text = Localization.Localize("EnergyBuy_02");

        // Read once here, and every later use of the cap in this panel relies on this value.
        _MaxEnergyChargeTimes = Singleton<GlobalMG>.Ins.m_VIPController.GetVIPData(VIPDataType.BuyPhysicalTimes);
        // Shows the base energy amount until RefreshUI replaces it with the amount adjusted for
        // purchases already made.
        EnergyNumLabel.text = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("BuyEnergy").Value.ToString();
        TexTexture TexturePropItemIcon = Singleton<TextureAtlasMG>.Ins.getTextureByName(Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(120604001).IconName, Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(120604001).IconAtlas, null);

        // The icon is applied only when both the texture lookup and the inspector reference are
        // non-null.
        if (TexturePropItemIcon != null && EnergyChargeTexture != null)
        {
            TexturePropItemIcon.setUITexture(EnergyChargeTexture);
        }
        // Must come after the cap is read, because the cached-data path calls RefreshUI at once,
        // and RefreshUI uses _MaxEnergyChargeTimes.
        SendGetVIPDataRequest();
		setPanelLabel();		

    }
    void OnDestroy()
    {
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.VIP_Buy_Energy_Success, OnBuyEnergySuccess);
        Singleton<NotificationMG>.Ins.RemoveListener<Cmd.VIPData>(AllEvent.VIP_Recieve_VIP_Data, OnRecieveVIPData);

    }
	void setPanelLabel(){
		BuyEnergyText.text = Localization.instance.Get("prefabs_26_01");
		BuyEnergyCristal.text = Localization.instance.Get("prefabs_26_02");
		ChargeEnergyButton.text = Localization.instance.Get("prefabs_26_03");
		EnergyLabel.text = Localization.instance.Get("prefabs_26_04");
		CristalLabel.text = Localization.instance.Get("prefabs_26_05");
	}
    void SendGetVIPDataRequest()
    {
        if (Singleton<DataCenter>.Ins.m_PlayerData.VipData == null)
        {
            BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_LOAD_VIP, null);
        }
        else
        {
            OnRecieveVIPData(Singleton<DataCenter>.Ins.m_PlayerData.VipData);
        }
    }

    void OnEnergyChargeBtnClicked(GameObject go)
    {
        // BuyEnergyCost is whatever RefreshUI last computed; if the check returns false, no buy
        // request is sent.
        if (!Singleton<GlobalMG>.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox(ResourceType.TOKEN, BuyEnergyCost))
        {
            return;
        }
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_BUY_VIPENERGY, null);
    }

    void OnBackBtnClick(GameObject go)
    {
        UiFactory.Ins.UnshowUI(this.gameObject);     
    }

    void OnBuyEnergySuccess()
    {
        // EnergyNum and BuyEnergyCost still hold the values for the purchase just made, so they
        // are broadcast before the count is raised and RefreshUI recomputes them for the next one.
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Player_Energy_Change, EnergyNum);
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Player_Token_Change, -BuyEnergyCost);
        BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData(210100012));
        // The count is raised locally rather than reloaded; the clamp keeps it at most the cap, so
        // the remaining count shown by RefreshUI does not drop below zero from this path.
        Singleton<DataCenter>.Ins.m_PlayerData.VipData.energycount += 1;
        if (Singleton<DataCenter>.Ins.m_PlayerData.VipData.energycount > _MaxEnergyChargeTimes)
        {
            Singleton<DataCenter>.Ins.m_PlayerData.VipData.energycount = _MaxEnergyChargeTimes;        
        }
        RefreshUI();
    }

    void OnRecieveVIPData(Cmd.VIPData data)
    {
        Singleton<DataCenter>.Ins.m_PlayerData.VipData = data;
        RefreshUI();       
    }


    void RefreshUI()
    {
        // Remaining buys are cap minus count, e.g. a cap of 5 with 2 purchases made shows 3.
        CurrentEnergyChargeTimeslabel.text = string.Format(Localization.Localize("EnergyBuy_01"), (_MaxEnergyChargeTimes - Singleton<DataCenter>.Ins.m_PlayerData.VipData.energycount).ToString());

        // Cost grows linearly with purchases made, base + add * count: with base 50, add 25 and
        // count 2 the next purchase costs 100. The energy granted follows the same pattern with
        // its own base and step.
        BuyEnergyCost = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("BuyEnergyTokenBase").Value + Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("BuyEnergyTokenAdd").Value * Singleton<DataCenter>.Ins.m_PlayerData.VipData.energycount;
        EnergyNum = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("BuyEnergy").Value + Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("BuyEnergyAdd").Value * Singleton<DataCenter>.Ins.m_PlayerData.VipData.energycount;
        GemCostLabel.text = BuyEnergyCost.ToString();
        EnergyNumLabel.text = EnergyNum.ToString();

        // Uses equality, so the button is disabled when the count reaches the cap exactly.
        if (Singleton<DataCenter>.Ins.m_PlayerData.VipData.energycount == _MaxEnergyChargeTimes)
        {
            EnergyChargeBtn.GetComponent<UIButton>().isEnabled = false;
        }
    }
}
