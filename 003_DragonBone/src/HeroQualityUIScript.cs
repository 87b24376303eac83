/*
 * Runs a quality-experience panel for the selected hero. SeleteUpdateHero finds the
 * HeroRewordConfig row matching the hero's config ID and quality and loads the AdvancedConfig row
 * keyed by hero ID plus 800000. It draws a progress bar from the band picked by the reward item's
 * quality and records the owned count of the Prop1 item in m_SoulList. The devour button sends
 * each positive m_SoulList entry as a CP_HERO_QUALADV request. OnRevertHeroQuality applies the
 * returned quality and quality experience, deducts the listed items and redraws.
 */
using UnityEngine;
using System.Collections.Generic;
using Net;
using Cmd;

public class HeroQualityUIScript : MonoBehaviour
{
    public UITexture HeroIconTexture;
    public UISlider QualityExpSlider;
    public UILabel WhiteNumLabel;
    public UILabel BlueNumLabel;
    public UILabel PurpleNumLabel;
    public UILabel OrangeNumLabel;
    public UILabel RedNumLabel;
    public UITexture WhiteSoulTexture;
    public UITexture BlueSoulTexture;
    public UITexture PurpleSoulTexture;
    public UITexture OrangeSoulTexture;
    public UITexture RedSoulTexture;
    public UILabel ExpLabel;
    public UILabel ProgressLabel;
    public GameObject DevourBtn;
    public GameObject AddSoulBtn;
    public GameObject Label;
    public UISprite QualitySprite;

    public UILabel DescLabel;
    public UILabel CurrentMatLabel;
    public UILabel ExpTextLabel;
    public UILabel TotallAddedExpLabel;
    public UILabel EvolvBtnLabel;
    public UILabel EvoleReachTopLabel;

    private int m_CurHeroID;

    /// <summary>
    /// Item config ID mapped to the count offered for consumption. It is rebuilt on every redraw
    /// and cleared after a successful reply.
    /// </summary>
    private Dictionary<int, int> m_SoulList;
    /// <summary>
    /// Stays null when no reward row matches; OnAddSoulBtnClicked checks for that.
    /// </summary>
    private AdvancedConfig m_advancedConfig;
    /// ////////////////HeroQualityPanel对应显示///////////////////
    #region UI module func 

    // Use this for initialization
    void Start()
    {
        DescLabel.text = Localization.Localize("prefabs_91_01");
        CurrentMatLabel.text = Localization.Localize("prefabs_91_02");
        ExpTextLabel.text = Localization.Localize("prefabs_91_03");
        TotallAddedExpLabel.text = Localization.Localize("prefabs_91_04");
        EvolvBtnLabel.text = Localization.Localize("prefabs_91_05");
        EvoleReachTopLabel.text = Localization.Localize("prefabs_91_06");

        EventMG.ProtocolEvent.AddFunc(NetProtocol.CP_HERO_QUALADV, OnRevertHeroQuality);
        Singleton<NotificationMG>.Ins.AddListener<int>(AllEvent.Select_Hero, SeleteUpdateHero);

        UIEventListener.Get(DevourBtn).onClick = OnDevourBtnClicked;
        UIEventListener.Get(AddSoulBtn).onClick = OnAddSoulBtnClicked;

        // Created before the first SeleteUpdateHero call below, which clears and fills it.
        m_SoulList = new Dictionary<int, int>();

        SeleteUpdateHero(RolePanelScript.GetselectHeroId());
    }
    void OnDestroy()
    {
        EventMG.ProtocolEvent.DelFunc(NetProtocol.CP_HERO_QUALADV, OnRevertHeroQuality);
        Singleton<NotificationMG>.Ins.RemoveListener<int>(AllEvent.Select_Hero, SeleteUpdateHero);
    }

    #endregion
    /// ////////////////独立模块func///////////////////
    void SeleteUpdateHero(int selectHeroId)
    {
        m_CurHeroID = selectHeroId;
        RoleData hero = Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[m_CurHeroID];
        // The quality sprite is coloured from the hero's quality before any config lookup, so it
        // updates even if the lookups fail.
        UnityUtility.SetHeroColourByEvolveStar(QualitySprite, hero.GetQuality());

        m_SoulList.Clear();

        ItemConfig itemCfg = null;
        // Reset so that a hero without a matching row leaves both lookups null.
        m_advancedConfig = null;

        // Linear scan that stops at the first row matching both the hero's config ID and its
        // current quality.
        foreach (KeyValuePair<int, HeroRewordConfig> cfg in Singleton<ConfigMG>.Ins.m_HeroRewordTable.GetConfig())
        {
            if (hero._ConfigId == cfg.Value.ActorHeroID && hero.GetQuality() == cfg.Value.HeroQuality)
            {
                itemCfg = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(cfg.Value.ConsumeItemID);
                m_advancedConfig = Singleton<ConfigMG>.Ins.m_AdvancedTable.GetConfigByKey(selectHeroId + 800000);
                break;
            }
        }
        // Without both rows the method stops here; the bar, icons and button keep their previous
        // state, and m_SoulList stays empty.
        if (null == itemCfg || null == m_advancedConfig)
            return;

        // The reward item's quality picks a band. Each UpgradeItemNumN is a cumulative threshold,
        // and progress is shown relative to the previous one. For example, quality 3 with
        // UpgradeItemNum2 = 100, UpgradeItemNum3 = 250 and expQuality = 160 gives "60/150" and a
        // slider of 0.4. Quality 5 shows MAX, hides the button and shows Label.
        switch (itemCfg.Quality)
        {
            case 5:
                ProgressLabel.text = "MAX";
                QualityExpSlider.sliderValue = 1;
                DevourBtn.SetActive(false);
                Label.SetActive(true);
                break;
            case 4:
                int numQuality = (hero.expQuality - m_advancedConfig.UpgradeItemNum3) >= 0 ? (hero.expQuality - m_advancedConfig.UpgradeItemNum3) : 0;
                ProgressLabel.text = numQuality.ToString() + "/" + (m_advancedConfig.UpgradeItemNum4 - m_advancedConfig.UpgradeItemNum3).ToString();
                QualityExpSlider.sliderValue = (float)(hero.expQuality - m_advancedConfig.UpgradeItemNum3) / (float)(m_advancedConfig.UpgradeItemNum4 - m_advancedConfig.UpgradeItemNum3);
                DevourBtn.SetActive(true);
                Label.SetActive(false);
                break;
            case 3:
                int numQuality1 = (hero.expQuality - m_advancedConfig.UpgradeItemNum2) >= 0 ? (hero.expQuality - m_advancedConfig.UpgradeItemNum2) : 0;
                ProgressLabel.text = numQuality1.ToString() + "/" + (m_advancedConfig.UpgradeItemNum3 - m_advancedConfig.UpgradeItemNum2).ToString();
                QualityExpSlider.sliderValue = (float)(hero.expQuality - m_advancedConfig.UpgradeItemNum2) / (float)(m_advancedConfig.UpgradeItemNum3 - m_advancedConfig.UpgradeItemNum2);
                DevourBtn.SetActive(true);
                Label.SetActive(false);
                break;
            case 2:
                int numQuality2 = (hero.expQuality - m_advancedConfig.UpgradeItemNum1) >= 0 ? (hero.expQuality - m_advancedConfig.UpgradeItemNum1) : 0;
                ProgressLabel.text = numQuality2.ToString() + "/" + (m_advancedConfig.UpgradeItemNum2 - m_advancedConfig.UpgradeItemNum1).ToString();
                QualityExpSlider.sliderValue = (float)(hero.expQuality - m_advancedConfig.UpgradeItemNum1) / (float)(m_advancedConfig.UpgradeItemNum2 - m_advancedConfig.UpgradeItemNum1);
                DevourBtn.SetActive(true);
                Label.SetActive(false);
                break;
            default:
                // Any other quality measures progress from 0 against UpgradeItemNum1; for example,
                // 30 of 120 gives "30/120" and 0.25.
                ProgressLabel.text = hero.expQuality.ToString() + "/" + m_advancedConfig.UpgradeItemNum1.ToString();
                QualityExpSlider.sliderValue = (float)hero.expQuality / (float)m_advancedConfig.UpgradeItemNum1;
                DevourBtn.SetActive(true);
                Label.SetActive(false);
                break;
        }

        TexTexture tempTexture = null;
        ItemConfig curItemCfg = null;
        int tempSoulItemCount = 0;

        //load头像
        tempTexture = Singleton<TextureAtlasMG>.Ins.getTextureByName(itemCfg.IconName, itemCfg.IconAtlas, null);
        if (null != tempTexture)
        {
            tempTexture.setUITexture(HeroIconTexture);
        }

        curItemCfg = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(m_advancedConfig.Prop1);
        tempTexture = Singleton<TextureAtlasMG>.Ins.getTextureByName(curItemCfg.IconName, curItemCfg.IconAtlas, null);
        if (null != tempTexture)
        {
            tempTexture.setUITexture(WhiteSoulTexture);
        }

        // The whole owned stock of Prop1 is queued for consumption.
        tempSoulItemCount = Singleton<GlobalMG>.Ins.m_PlayDataController.GetItemNumByConfigId(m_advancedConfig.Prop1, 1);
        m_SoulList.Add(m_advancedConfig.Prop1, tempSoulItemCount);
        WhiteNumLabel.text = tempSoulItemCount.ToString();
        // Enabled only with at least one item owned. For quality 5 the button is already hidden
        // above.
        DevourBtn.GetComponent<UIButton>().isEnabled = (tempSoulItemCount <= 0 ? false : true);

        ExpLabel.text = tempSoulItemCount.ToString();
    }

    void OnDevourBtnClicked(GameObject obj)
    {
        Cmd.HeroQualAdv_Request request = new Cmd.HeroQualAdv_Request();
        request.herotid = RolePanelScript.GetselectHeroId();
        // Only positive counts are sent. itemidx comes from the inventory record's _itemId,
        // whereas HeroQualityLogic repeats the config ID there.
        foreach (KeyValuePair<int, int> item in m_SoulList)
        {
            if (item.Value > 0)
            {
                ItemData hero = Singleton<GlobalMG>.Ins.m_PlayDataController.GetItemDataById(item.Key);
                Cmd.ItemData_Response itemData = new Cmd.ItemData_Response();
                itemData.templateidx = item.Key;
                itemData.itemidx     = hero._itemId;
                itemData.itemnum     = item.Value;
                request.list.Add(itemData);
            }
        }
        NetMG.Ins.SendToMainSrv<object>(NetProtocol.CP_HERO_QUALADV, request);
    }

    void OnAddSoulBtnClicked(GameObject obj)
    {
        if (null == m_advancedConfig)
            return;
        // Opens the acquisition-route panel for Prop1 with a needed amount of 0.
        GetGoodWayPanelUIScript.Create(m_advancedConfig.Prop1, 0);
    }

    void OnRevertHeroQuality(object _obj)
    {
        byte[] protoData = (byte[])EventData.Second(_obj);  
        ushort sign  = (ushort)EventData.First(_obj);  
        // Any non-zero status returns silently, with no update.
        if (sign != 0) return;
        if (protoData == null)
            return;

        GameObject uiModal = null;
        Cmd.Hero_Response response = ProtoBuf.SerializerFunc.Deserialize<Cmd.Hero_Response>(protoData);
        //更新Hero数据（hero属性等于晋级hero属性）（技能id多了）
        if(Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[m_CurHeroID].GetQuality() != response.quality)
        {
            // Same order as in HeroQualityLogic: the modal receives the hero before
            // SetQuality(..., true) commits the new quality.
            uiModal = UiFactory.Ins.ShowModalUI(UiPrefabName.HeroQuality, false, UIEffectType.None);
            uiModal.GetComponent<UpQualityUIScript>().setBeforeHeroData(Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[m_CurHeroID]);

            Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[m_CurHeroID].SetQuality(response.quality, true);
        }


        // Quality experience is replaced by the server's value, not added to.
        Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[m_CurHeroID].expQuality = response.qualexp;
        foreach (KeyValuePair<int, int> item in m_SoulList)
        {
            // Deducts every queued count, then clears the map so the redraw below rebuilds it from
            // the updated inventory.
            Singleton<GlobalMG>.Ins.m_PlayDataController.DeleteItemFromConfigID(item.Key, item.Value);
        }
        m_SoulList.Clear();

        //刷新界面上的数据
        if (uiModal)
        {
            uiModal.GetComponent<UpQualityUIScript>().setCurHeroData(Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[m_CurHeroID]);
        }

        // Redraws for the role panel's current selection with the new quality and experience.
        SeleteUpdateHero(RolePanelScript.GetselectHeroId());
    }
}
