/*
 * Drives the first-charge panel for activity 170000001. Start reads that activity's config,
 * chooses between the charge button and the claim button, and fills a grid with up to four prize
 * slots. Two notification listeners are added in Awake and removed in OnDestroy. One switches the
 * panel to the claim button once the stored recharge token count is zero, and the other locks the
 * claim button after the award is confirmed. Claiming sends CP_EXTRACT_ACTIVITY, and the
 * confirmation comes back as Get_Activity_Award_Success.
 */
using UnityEngine;

public class FirstChargeActivityPanelLogic : MonoBehaviour
{
    public GameObject ChargeBtn;
    public GameObject GetAwardBtn;
    public GameObject CloseBtn;
    public GameObject UiGridLayer;
    public UILabel Desc;
    public UILabel m_chargeButtonLabel;
    public UILabel m_awardButtonLabel;
    public UITexture NpcTexture;
    /// <summary>
    /// Loaded once in Awake and instantiated into UiGridLayer for every nonzero prize.
    /// </summary>
    private GameObject AwardItemPrefab;
    /// <summary>
    /// Set in Start; OnGetActivityAwardSuccess reads its After text, so it relies on Start having
    /// run.
    /// </summary>
    private ActivityConfig config;

    void Awake()
    {
        // Each AddListener here has a matching RemoveListener with the same delegate in OnDestroy,
        // so the singleton keeps no callbacks into a destroyed panel.
        Singleton<NotificationMG>.Ins.AddListener<int>(AllEvent.Achievement_Data_Store_Recharge_Token, updateChargeToken);
        Singleton<NotificationMG>.Ins.AddListener<int>(AllEvent.Get_Activity_Award_Success, OnGetActivityAwardSuccess);
        AwardItemPrefab = Singleton<InputOutputMG>.Ins.LoadResource("Prefab/UI/Award/AwardItem");
    }

    void OnDestroy()
    {
        Singleton<NotificationMG>.Ins.RemoveListener<int>(AllEvent.Achievement_Data_Store_Recharge_Token, updateChargeToken);
        Singleton<NotificationMG>.Ins.RemoveListener<int>(AllEvent.Get_Activity_Award_Success, OnGetActivityAwardSuccess);
    }

    void Start()
    {
        UIEventListener.Get(CloseBtn).onClick = OnCloseBtnClick;
        UIEventListener.Get(ChargeBtn).onClick = OnChargeBtnClick;
        UIEventListener.Get(GetAwardBtn).onClick = OnGetAwardBtnClick;
        setNpcTexture();
        config = Singleton<ConfigMG>.Ins.m_ActivityTable.GetConfigByKey(170000001);

        // With m_authtime above zero the charge button is hidden, and the claim button shows only
        // while IsPostingActive returns false for this config.
        if (Singleton<DataCenter>.Ins.m_PlayerData.m_authtime > 0)
        {
            ChargeBtn.SetActive(false);
            if (!BenefitActivityData.IsPostingActive(config))
            {
                GetAwardBtn.SetActive(true);
            }
            else
            {
                GetAwardBtn.SetActive(false);
            }
        }
        else
        {
            ChargeBtn.SetActive(true);
            GetAwardBtn.SetActive(false);
        }


        Desc.text = Localization.instance.Get(config.Message);
        // Counts the prize slots actually added; e.g. Prize1 and Prize3 set and the others 0 gives
        // two slots and m_TotalItems = 2.
        int count = 0;
        if (config.Prize1 != 0)
        {
            GameObject unit = NGUITools.AddChild(UiGridLayer, AwardItemPrefab);
            unit.GetComponent<AwardItemSlot>().SetItemByConfig(config.Prize1, true, Vector3.zero, config.Quantity1);
            unit.transform.localScale = new Vector3(1,1,1);
            count++;
        }
        if (config.Prize2 != 0)
        {
            GameObject unit = NGUITools.AddChild(UiGridLayer, AwardItemPrefab);
            unit.GetComponent<AwardItemSlot>().SetItemByConfig(config.Prize2, true, Vector3.zero, config.Quantity2);
            unit.transform.localScale = new Vector3(1, 1, 1);
            count++;
        }
        if (config.Prize3 != 0)
        {
            GameObject unit = NGUITools.AddChild(UiGridLayer, AwardItemPrefab);
            unit.GetComponent<AwardItemSlot>().SetItemByConfig(config.Prize3, true, Vector3.zero, config.Quantity3);
            unit.transform.localScale = new Vector3(1, 1, 1);
            count++;
        }
        if (config.Prize4 != 0)
        {
            GameObject unit = NGUITools.AddChild(UiGridLayer, AwardItemPrefab);
            unit.GetComponent<AwardItemSlot>().SetItemByConfig(config.Prize4, true, Vector3.zero, config.Quantity4);
            unit.transform.localScale = new Vector3(1, 1, 1);
            count++;
        }
        UiGridLayer.GetComponent<UIGridOnCenterScript>().m_TotalItems = count;
        // The grid is repositioned 0.05 s later through Invoke, after the added children are in
        // place.
        Invoke("RefreshUiGrid", 0.05f);
        setPanelLabel();
		
	}

    private void setPanelLabel() 
    {
        m_chargeButtonLabel.text = Localization.instance.Get("prefabs_14_01");
        m_awardButtonLabel.text = Localization.instance.Get("prefabs_14_02");
    }

    private void setNpcTexture()
    {
        string atlasName = Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("FirstRechargeIconAtlas").Value;
        string textureName = Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("FirstRechargeIconName").Value;
        TexTexture createTexture = Singleton<TextureAtlasMG>.Ins.getTextureByName(textureName, atlasName);
        if (createTexture != null)
        {
            createTexture.setUITexture(NpcTexture);
        }
    }

    private void RefreshUiGrid()
    {
        UiGridLayer.GetComponent<UIGrid>().Reposition();
    }
    
    private void OnGetActivityAwardSuccess(int actid)
    {
        // Award confirmations for any other activity are ignored.
        if (actid != 170000001) return;
        // Unity reports a destroyed button as null, so in that case the label update is skipped,
        // but the activity is still marked as ended.
        if (GetAwardBtn != null)
        {
            GetAwardBtn.GetComponent<UIButton>().isEnabled = false;
            UnityUtility.SetChildObjectValue(GetAwardBtn, "Label", Localization.instance.Get(config.After));
        }
        BenefitActivityData.s_Instance.AddEndActive(170000001);
    }
    private void updateChargeToken(int ChargeToken)
    {
        // The event's argument is not read: the switch depends only on the stored rechargeToken,
        // and nothing changes while it is nonzero.
        if (Singleton<GlobalMG>.Ins.m_AchievementController.GetAchieveConditionDataStore().rechargeToken == 0)
        {
            ChargeBtn.SetActive(false);
            GetAwardBtn.SetActive(true);
        }
    }
    private void OnCloseBtnClick(GameObject obj)
    {
        // Destroys the whole panel, which runs OnDestroy and unregisters both listeners.
        Destroy(this.gameObject);
    }

    private void OnChargeBtnClick(GameObject obj)
    {
        UiFactory.Ins.ShowUI(UiPrefabName.ChargePanel, false, false, UIEffectType.SwitchIn, true);
    }

    private void OnGetAwardBtnClick(GameObject obj)
    {
        // Success reaches this panel through the Get_Activity_Award_Success event handled by
        // OnGetActivityAwardSuccess.
        Cmd.Activity_Request sd = new Cmd.Activity_Request();
        sd.actid = 170000001;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv(Net.NetProtocol.CP_EXTRACT_ACTIVITY, sd);
    }
    
    void Update()
    {
		
	}
}
