/*
 * Drives the hero quality-advance panel. SeleteUpdateHero runs at Start, on the Select_Hero
 * notification, after a level-up and after a server reply. It looks up the AdvancedNewConfig row
 * for the hero's current quality and shows either the advance view (old and new names, stats,
 * required items, level check) or, when NextID is 0, the top-tier view. SetItemsInfo keeps that
 * row in m_kLastAdvancedNewConfig, which the advance button, the item-slot clicks and the
 * data-update refresh all read back. Clicking advance sends CP_HERO_QUALADV with the required
 * items, and OnRevertHeroQuality applies the returned quality, deducts the same items locally and
 * redraws.
 */
using UnityEngine;
using System.Collections.Generic;
using Net;
using Cmd;

public class HeroQualityLogic : DataUpdatePanel
{
    /// <summary>
    /// Exactly one of these two roots is active after a redraw: this one when the current quality
    /// has a next tier, the other when NextID is 0.
    /// </summary>
    public GameObject m_goCanAdvanceRoot;
    public GameObject m_goCanNotAdvanceRoot;

    //节点没有晋级提示界面
    public UITexture m_texCanNotAdvanceHeroIcon;
    public UISprite m_sptCanNotAdvanceHeroQualitySprite;
    public UILabel m_lblCanNotAdvanceHeroName;
    public UILabel m_lblCanNotAdvanceTips;

    /// <summary>
    /// Its UIButton.isEnabled is recomputed in SeleteUpdateHero and OnBuyItemFreshPanel from
    /// m_hasDevourItemNum and m_isNeedCorpsLevel.
    /// </summary>
    public GameObject m_goDevourBtn;
    /// <summary>
    /// SetHeroIcon puts the same portrait on the old and new icons; only the quality sprites
    /// differ, coloured by ID and NextID.
    /// </summary>
    public UITexture m_texOldHeroIcon;
    public UISprite m_sptOldHeroQualitySprite;

    public UITexture m_texNewHeroIcon;
    public UISprite m_sptNewHeroQualitySprite;

    //控件文字标签
    public UILabel m_lblDevourBtnStr;
    public UILabel m_lblTitle;
    public UILabel m_lblNeedItemStr;

    public UILabel m_lblOldHeroName;
    public UILabel m_lblNewHeroName;
    /// <summary>
    /// Old-side stat labels get a localized name prefix, while the new-side labels below show bare
    /// numbers (see SetHeroAttr).
    /// </summary>
    public UILabel m_lblOldAttr1;
    public UILabel m_lblOldAttr2;
    public UILabel m_lblOldAttr3;

    public UILabel m_lblNewAttr1;
    public UILabel m_lblNewAttr2;
    public UILabel m_lblNewAttr3;
    /// <summary>
    /// Shown only when the hero's level is below the row's NeedHerolevel.
    /// </summary>
    public UILabel m_lblNeedHeroLevel;

    //合成element的list
    public List<GameObject> m_lstItemList;
    /// <summary>
    /// Parallel to m_lstItemList: entry i of each list belongs to slot i, and only indexes 0 to 2
    /// are used.
    /// </summary>
    public List<UILabel> m_lblItemNumList;
    public List<UITexture> m_texItemIconList;
    public List<UISprite> m_sptItemBgList;
    //是否有足够数量的晋升物品
    private bool m_hasDevourItemNum = true;
    //是否有足够等级的hero
    private bool m_isNeedCorpsLevel = true;

    /// <summary>
    /// Localized prefixes filled by LabelTextInit and prepended to the current hero's stats.
    /// </summary>
    private string m_strAttackName;
    private string m_strDefendName;
    private string m_strHpName;

    /// <summary>
    /// Hero last drawn; OnRevertHeroQuality applies the server reply to this ID.
    /// </summary>
    private int m_CurHeroID;
    /// <summary>
    /// Chosen by item count in SetItemsInfo: index 0 for one item, 1 and 2 for two items, 3 to 5
    /// for three items.
    /// </summary>
    Vector3[] m_vec3InitItemPosArray = new Vector3[6]{new Vector3(4.83f,-106.4f,12.95f), //一个1,2.0
                                                    new Vector3(-36.875f,-106.4f,12.95f), //两个1
                                                    new Vector3(67.968f,-106.4f,12.95f), //两个2,0
                                                    new Vector3(-90.93f,-106.4f,12.95f), //三个1
                                                    new Vector3(13.9f,-106.4f,12.95f), //三个2
                                                    new Vector3(117.65f,-106.4f,12.95f)};//三个3

    //最后一次点击晋级按钮时候的配置
    AdvancedNewConfig m_kLastAdvancedNewConfig = null;
    /// <summary>
    /// Format string with one placeholder, filled with NeedHerolevel when the hero's level is too
    /// low.
    /// </summary>
    private string m_strNeedHeroLevelFormat;

    // Use this for initialization
    void Start()
    {
        // Must run before the SeleteUpdateHero call below, which reads the attribute prefixes and
        // the level format set here.
        LabelTextInit();
        // OnBuyItemFreshPanel is the data-update callback, which rechecks item stock against the
        // last drawn row.
        AddDataUpdateFunc(OnBuyItemFreshPanel, gameObject);
        // Assigned with = so it replaces any earlier click handler, whereas the item slots below
        // use +=.
        UIEventListener.Get(m_goDevourBtn).onClick = OnClickDevour;
        // Server replies to the advance request arrive in OnRevertHeroQuality; OnDestroy removes
        // this and the two notification listeners.
        EventMG.ProtocolEvent.AddFunc(NetProtocol.CP_HERO_QUALADV, OnRevertHeroQuality);
        Singleton<NotificationMG>.Ins.AddListener<int>(AllEvent.Select_Hero, SeleteUpdateHero);
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.On_Hero_Level_Up, OnHeroLevelUp);

        //Item的两个按钮事件
        UIEventListener.Get(m_lstItemList[0]).onClick += OnClickNeedItem;
        // All three slots share one handler, and OnClickNeedItem tells them apart by GameObject
        // name.
        UIEventListener.Get(m_lstItemList[1]).onClick += OnClickNeedItem;
        UIEventListener.Get(m_lstItemList[2]).onClick += OnClickNeedItem;

        // First draw for whichever hero the role panel currently has selected.
        SeleteUpdateHero(RolePanelScript.GetselectHeroId());

        // Paired with the UISys_DisableUI event posted in OnDestroy.
        EventMG.SysEvent.PostEvent(SysEventType.UISys_EnableUI, PanelType.RoleEvolve, EventHandleType.Immediately, EventHandleType.InUpdate);
    }
    void OnDestroy()
    {
        EventMG.ProtocolEvent.DelFunc(NetProtocol.CP_HERO_QUALADV, OnRevertHeroQuality);
        Singleton<NotificationMG>.Ins.RemoveListener<int>(AllEvent.Select_Hero, SeleteUpdateHero);
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.On_Hero_Level_Up, OnHeroLevelUp);

        EventMG.SysEvent.PostEvent(SysEventType.UISys_DisableUI, PanelType.RoleEvolve, null, EventHandleType.InUpdate);
    }

    //文字类的初始化
    private void LabelTextInit()
    {
        // Static captions and the attribute and level strings are all read from the
        // prefabs_Advanced_* localization keys.
        m_lblTitle.text = Localization.instance.Get("prefabs_Advanced_01");
        m_lblNeedItemStr.text = Localization.instance.Get("prefabs_Advanced_05");
        m_lblDevourBtnStr.text = Localization.instance.Get("prefabs_Advanced_06");
        m_strAttackName = Localization.instance.Get("prefabs_Advanced_02");
        m_strDefendName = Localization.instance.Get("prefabs_Advanced_03");
        m_strHpName = Localization.instance.Get("prefabs_Advanced_04");
        m_strNeedHeroLevelFormat = Localization.instance.Get("prefabs_Advanced_07");
    }

    //跟新hero的数据
    private void SeleteUpdateHero(int selectHeroId)
    {
        // Stored before any early return, so a later server reply still targets this hero even
        // when a config lookup below fails.
        m_CurHeroID = selectHeroId;
        RoleData heroData = Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[m_CurHeroID];

        //AdvancedNewConfig中存储的是老的advacenew，存储的ID是旧的，而不是新的配置中需要id的足够数量的malroial道具
        AdvancedNewConfig advancedNewOldHeroConfig = Singleton<ConfigMG>.Ins.m_AdvancedNewTable.GetConfigByKey(heroData.GetQuality());
        // AdvancedNewConfig rows are keyed by quality, not by hero ID; the row for the current
        // quality lists the items and level needed to reach NextID.
        if (advancedNewOldHeroConfig == null)
        {
            DebugEx.Error("Can't find AdvancedNewConfig heroId = " + m_CurHeroID);
            return;
        }

        //获得角色信息
        ActorCommonConfig curActorCommonConfig = Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(m_CurHeroID);
        // The actor row supplies the name and icon that both views need.
        if (curActorCommonConfig == null)
        {
            DebugEx.Error("Can't find ActorCommonConfig heroId = " + m_CurHeroID);
            return;
        }

        // A NextID of 0 marks the top quality and switches to the top-tier view.
        if(advancedNewOldHeroConfig.NextID != 0)
        {
            // The next row is only checked for existence here; its fields are not read.
            AdvancedNewConfig advancedNewNewHeroConfig = Singleton<ConfigMG>.Ins.m_AdvancedNewTable.GetConfigByKey(advancedNewOldHeroConfig.NextID);
            if (advancedNewNewHeroConfig == null)
            {
                DebugEx.Error("Can't find AdvancedNewConfig heroId = " + m_CurHeroID);
                return;
            }

            //显示可以晋级的专有界面
            m_goCanAdvanceRoot.SetActive(true);
            m_goCanNotAdvanceRoot.SetActive(false);

            SetHeroIcon(curActorCommonConfig);
            // Same localized name in both labels, coloured by the current quality ID and by NextID
            // respectively.
            m_lblOldHeroName.text = UnityUtility.GetColourStringByQuality(Localization.instance.Get(curActorCommonConfig.Name), advancedNewOldHeroConfig.ID);
            m_lblNewHeroName.text = UnityUtility.GetColourStringByQuality(Localization.instance.Get(curActorCommonConfig.Name), advancedNewOldHeroConfig.NextID);
            
            UnityUtility.SetHeroColourByEvolveStar(m_sptOldHeroQualitySprite, advancedNewOldHeroConfig.ID);
            UnityUtility.SetHeroColourByEvolveStar(m_sptNewHeroQualitySprite, advancedNewOldHeroConfig.NextID);

            //当前英雄的属性显示
            SetHeroAttr(heroData, false, ref m_lblOldAttr1, ref m_lblOldAttr2, ref m_lblOldAttr3);

            //新英雄的属性显示
            heroData.SetQuality(advancedNewOldHeroConfig.NextID, false);
            // The hero's quality is set to NextID just before this call so the new-side stats are
            // read with the hero at the next tier, then set back to ID right after. Both temporary
            // changes pass false, unlike the true used when a server reply commits a quality. The
            // restore must follow, or the stored hero would be left at the higher quality.
            SetHeroAttr(heroData, true, ref m_lblNewAttr1, ref m_lblNewAttr2, ref m_lblNewAttr3);

            //把品质调整过来
            heroData.SetQuality(advancedNewOldHeroConfig.ID, false);

            //所需要的道具
            SetNeedItems(advancedNewOldHeroConfig);

            //刷新按钮的状态值，如果hero不够等级或者不够晋级道具，即不可晋升
            m_isNeedCorpsLevel = true;
            // The flag is reset just above so a failed check for a previously shown hero does not
            // stick. A level equal to NeedHerolevel passes; for example, level 29 against 30 shows
            // the label and disables the button.
            if(heroData._Level < advancedNewOldHeroConfig.NeedHerolevel)
            {
                m_lblNeedHeroLevel.text = string.Format(m_strNeedHeroLevelFormat, advancedNewOldHeroConfig.NeedHerolevel);
                m_lblNeedHeroLevel.gameObject.SetActive(true);
                m_isNeedCorpsLevel = false;
            }
            else
            {
                m_lblNeedHeroLevel.gameObject.SetActive(false);
            }

            // Both conditions must hold; m_hasDevourItemNum was just recomputed by SetNeedItems.
            m_goDevourBtn.GetComponent<UIButton>().isEnabled = m_hasDevourItemNum && m_isNeedCorpsLevel;
        }
        else
        {
            //显示不可晋级的专有界面
            m_goCanAdvanceRoot.SetActive(false);
            m_goCanNotAdvanceRoot.SetActive(true);

            // Only name, icon, quality sprite and tip are drawn; the item slots and button belong
            // to the hidden root.
            SetQulityTopLevelPanel(advancedNewOldHeroConfig, curActorCommonConfig);
        }
    }


    //设置当前阶位满的hero的信息
    private void SetQulityTopLevelPanel(AdvancedNewConfig advancedNewConfig, ActorCommonConfig actorConfig)
    {
        //名字
        m_lblCanNotAdvanceHeroName.text = UnityUtility.GetColourStringByQuality(Localization.instance.Get(actorConfig.Name), advancedNewConfig.ID);

        //头像
        string iconSuffix = string.Format("{0:D2}", 1);
        // The icon name is ImageIcon plus the suffix "01" (1 formatted with D2). If no texture is
        // found, the previous image stays.
        TexTexture curHeroTexture = Singleton<TextureAtlasMG>.Ins.getTextureByName(actorConfig.ImageIcon + iconSuffix, actorConfig.ImageAtlas, null);
        if (null != curHeroTexture)
        {
            curHeroTexture.setUITexture(m_texCanNotAdvanceHeroIcon);
        }
        UnityUtility.SetHeroColourByEvolveStar(m_sptCanNotAdvanceHeroQualitySprite, advancedNewConfig.ID);

        // Fixed tip text shown for a hero already at top quality.
        m_lblCanNotAdvanceTips.text = Localization.instance.Get("prefabs_Advanced_08");
    }

    //需要的材料
    private void SetNeedItems(AdvancedNewConfig advancedNewConfig)
    {
        // Number of non-zero NeedItem fields, from 0 to 3.
        int iItemNum = GetNeedItemsNum(advancedNewConfig);
        //一定有一个，把所有的数据都赋值过去
        if (iItemNum > 0)
        {
            // With zero items nothing is updated, so m_kLastAdvancedNewConfig and
            // m_hasDevourItemNum keep their values from the previous draw.
            SetItemsInfo(iItemNum, advancedNewConfig);
        }
    }

    //根据道具个数的多少，设置不同的位置
    private void SetItemsInfo(int iNeedItemNum, AdvancedNewConfig advancedNewConfig)
    {
        //赋值给上一次晋级的消耗材料
        m_kLastAdvancedNewConfig = advancedNewConfig;

        // Starts as true; SetOneItemInfo sets it to false for any slot short of stock, so one
        // short item is enough to disable advancing.
        m_hasDevourItemNum = true;
        // The count picks both the layout and which slots are hidden. For example, 2 items place
        // slot 0 at index 1 and slot 1 at index 2 and hide slot 2, while 3 items hide none. Slots
        // are always filled from NeedItem1, NeedItem2 and NeedItem3 in that order.
        switch (iNeedItemNum)
        {
            case 1:
                //只有一个
                SetOneItemInfo(0, m_vec3InitItemPosArray[0], advancedNewConfig.NeedItem1, advancedNewConfig.NeedItemNum1);
                m_lstItemList[1].SetActive(false);
                m_lstItemList[2].SetActive(false);

                break;
            case 2:
                SetOneItemInfo(0, m_vec3InitItemPosArray[1], advancedNewConfig.NeedItem1, advancedNewConfig.NeedItemNum1);
                SetOneItemInfo(1, m_vec3InitItemPosArray[2], advancedNewConfig.NeedItem2, advancedNewConfig.NeedItemNum2);
                m_lstItemList[2].SetActive(false);

                break;
            case 3:
                SetOneItemInfo(0, m_vec3InitItemPosArray[3], advancedNewConfig.NeedItem1, advancedNewConfig.NeedItemNum1);
                SetOneItemInfo(1, m_vec3InitItemPosArray[4], advancedNewConfig.NeedItem2, advancedNewConfig.NeedItemNum2);
                SetOneItemInfo(2, m_vec3InitItemPosArray[5], advancedNewConfig.NeedItem3, advancedNewConfig.NeedItemNum3);
                break;
        }
    }

    /// <summary>
    /// 对某个列表值进行赋值
    /// </summary>
    /// <param name="iIndex">List中的索引值</param>
    /// <param name="pos">默认3个道具的位置</param>
    /// <param name="iItemId">物品内存各个</param>
    /// <param name="iNeedNum">所需要的数量</param>
    private void SetOneItemInfo(int iIndex, Vector3 pos, int iItemId, int iNeedNum)
    {
        // Indexes outside 0 to 2 do nothing.
        if (iIndex >= 0 && iIndex < 3)
        {
            GameObject obj = m_lstItemList[iIndex];
            //有几种情况，把图片都设置过去
            //背包里的数量 需要的数量
            int iCurItemNum = 0;
            ItemData tempData = null;
            if (Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas.TryGetValue(iItemId, out tempData))
            {
                // With no inventory entry, the owned count stays 0. For example, needing 5 and
                // owning 3 gives the label "5[ff0000](3)[-]" and clears m_hasDevourItemNum; owning
                // exactly 5 passes because the test is >=.
                iCurItemNum = tempData.itemnum;
            }

            //如果有足够数量
            if (iCurItemNum >= iNeedNum)
            {
                //绿色显示
                m_lblItemNumList[iIndex].text = iNeedNum + "[50b73d](" + iCurItemNum + ")[-]";
            }
            else //没有
            {
                //名字
                m_lblItemNumList[iIndex].text = iNeedNum + "[ff0000](" + iCurItemNum + ")[-]";
                //如果没有一个足够的消耗物品，则不算做不能消耗的条件
                m_hasDevourItemNum = false;
            }

            ItemConfig itemCfg = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(iItemId);
            // Without an item config only the count label has changed; icon, background, position
            // and active state keep their previous values.
            if (itemCfg == null)
            {
                Debug.Log("ItemTable is not exeist key " + iItemId);
                return;
            }
            //图片
            TexTexture tempTexture = Singleton<TextureAtlasMG>.Ins.getTextureByName(itemCfg.IconName, itemCfg.IconAtlas, null);
            if (null != tempTexture)
            {
                tempTexture.setUITexture(m_texItemIconList[iIndex]);
            }

            //图片的depth
            m_texItemIconList[iIndex].transform.localPosition = new Vector3(0, 0, -2);

            //设置背景索引的颜色
            int iItemQuality = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(iItemId).Quality;
            // Quality 0 returns before the background, position and SetActive, so the slot keeps
            // its previous state and may stay hidden.
            if (iItemQuality == 0)
            {
                return;
            }

            // Background sprite is named from the item quality; for example, quality 3 gives
            // "slot_3_1".
            m_sptItemBgList[iIndex].spriteName = "slot_" + iItemQuality + "_1";
            // Layout position is applied only after every earlier check has passed.
            obj.transform.localPosition = pos;

            obj.SetActive(true);
        }
    }

    //某个hero需要的解析道具的数量
    private int GetNeedItemsNum(AdvancedNewConfig advancedNewConfig)
    {
        // Each non-zero NeedItem ID adds one, with no check for duplicates.
        int iItemNum = 0;
        if (advancedNewConfig.NeedItem1 != 0)
        {
            iItemNum += 1;
        }
        if (advancedNewConfig.NeedItem2 != 0)
        {
            iItemNum += 1;
        }
        if (advancedNewConfig.NeedItem3 != 0)
        {
            iItemNum += 1;
        }
        return iItemNum;
    }


    /**
     * 设置英雄的属性
     */
    private void SetHeroAttr(RoleData hero, bool isNewHero, ref UILabel lblAttrAt, ref UILabel lblAttrDef, ref UILabel lblAttrHp)
    {
        //hp攻击防御
        AttributeData attributeData = hero.m_AttributeDatas[8];
        // Reads the attribute entry at key 8; its values at 5, 3 and 4 go to the HP, attack and
        // defence labels respectively.
        int hpAttr = attributeData._PropertiesChangeByValue[5];
        int atackAttr = attributeData._PropertiesChangeByValue[3];
        int defendAttr = attributeData._PropertiesChangeByValue[4];

        // New-side labels show bare numbers; old-side labels are prefixed with the localized names
        // from LabelTextInit.
        if (isNewHero)
        {
            lblAttrAt.text = atackAttr.ToString();
            lblAttrDef.text = defendAttr.ToString();
            lblAttrHp.text = hpAttr.ToString();
        }
        else
        {
            lblAttrAt.text = m_strAttackName + atackAttr;
            lblAttrDef.text = m_strDefendName + defendAttr;
            lblAttrHp.text = m_strHpName + hpAttr;
        }
    }

    //目前的两个界面中都是一样的显示
    private void SetHeroIcon(ActorCommonConfig actorConfig)
    {
        string iconSuffix = string.Format("{0:D2}", 1);
        // Same icon lookup as the top-tier view. The one texture is applied to both old and new
        // icons, since only the quality sprite marks the difference.
        TexTexture curHeroTexture = Singleton<TextureAtlasMG>.Ins.getTextureByName(actorConfig.ImageIcon + iconSuffix, actorConfig.ImageAtlas, null);
        if (null != curHeroTexture)
        {
            curHeroTexture.setUITexture(m_texOldHeroIcon);
            curHeroTexture.setUITexture(m_texNewHeroIcon);
        }
    }

    void OnHeroLevelUp()
    {
        // Redraws the selected hero so the level requirement and button state are re-evaluated.
        SeleteUpdateHero(RolePanelScript.GetselectHeroId());
    }

    //POST数据
    void OnClickDevour(GameObject obj)
    {
        Cmd.HeroQualAdv_Request request = new Cmd.HeroQualAdv_Request();
        // Uses the role panel's current selection rather than m_CurHeroID.
        request.herotid = RolePanelScript.GetselectHeroId();

        //这里需要消耗道具
        if (m_kLastAdvancedNewConfig.NeedItem1 != 0)
        {
            // Items come from the row last passed to SetItemsInfo. Each non-zero NeedItem becomes
            // one entry with the ID in both templateidx and itemidx and the configured count; for
            // example, NeedItem1 = 1001 with NeedItemNum1 = 5 adds 1001, 1001, 5.
            Cmd.ItemData_Response itemData = new Cmd.ItemData_Response();
            itemData.templateidx = m_kLastAdvancedNewConfig.NeedItem1;
            itemData.itemidx = m_kLastAdvancedNewConfig.NeedItem1;
            itemData.itemnum = m_kLastAdvancedNewConfig.NeedItemNum1;
            request.list.Add(itemData);
        }

        if (m_kLastAdvancedNewConfig.NeedItem2 != 0)
        {
            Cmd.ItemData_Response itemData = new Cmd.ItemData_Response();
            itemData.templateidx = m_kLastAdvancedNewConfig.NeedItem2;
            itemData.itemidx = m_kLastAdvancedNewConfig.NeedItem2;
            itemData.itemnum = m_kLastAdvancedNewConfig.NeedItemNum2;
            request.list.Add(itemData);
        }

        if (m_kLastAdvancedNewConfig.NeedItem3 != 0)
        {
            Cmd.ItemData_Response itemData = new Cmd.ItemData_Response();
            itemData.templateidx = m_kLastAdvancedNewConfig.NeedItem3;
            itemData.itemidx = m_kLastAdvancedNewConfig.NeedItem3;
            itemData.itemnum = m_kLastAdvancedNewConfig.NeedItemNum3;
            request.list.Add(itemData);
        }

        //发送消息给服务器
        NetMG.Ins.SendToMainSrv<object>(NetProtocol.CP_HERO_QUALADV, request);
    }

    //收到晋级服务器返回的数据
    void OnRevertHeroQuality(object _obj)
    {
        // A non-zero status logs an error and leaves the hero and inventory untouched.
        ushort sign = (ushort)EventData.First(_obj);
        if (sign != 0)
        {
            DebugEx.Error("RevertHeroQuality error!");
            return;
        }

        byte[] protoData = (byte[])EventData.Second(_obj);
        if (protoData == null) return;

        GameObject uiModal = null;
        // The reply carries the hero's resulting quality.
        Cmd.Hero_Response response = ProtoBuf.SerializerFunc.Deserialize<Cmd.Hero_Response>(protoData);
        //更新Hero数据（hero属性等于晋级hero属性）（技能id多了）
        if(Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[m_CurHeroID].GetQuality() != response.quality)
        {
            // Only when the returned quality differs: open the result modal, give it the hero
            // before the change, then commit the new quality with SetQuality(..., true).
            // setBeforeHeroData must run before SetQuality for the modal to receive the hero as it
            // was.
            uiModal = UiFactory.Ins.ShowModalUI(UiPrefabName.HeroQuality, false, UIEffectType.None);
            uiModal.GetComponent<UpQualityUIScript>().setBeforeHeroData(Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[m_CurHeroID]);

            Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[m_CurHeroID].SetQuality(response.quality, true);
        }

        //以上数据之后，再删除
        if (m_kLastAdvancedNewConfig.NeedItem1 != 0)
        {
            // Deductions use the row from the last SetItemsInfo call and happen after a successful
            // reply even when the quality did not change.
            Singleton<GlobalMG>.Ins.m_PlayDataController.DeleteItemFromConfigID(m_kLastAdvancedNewConfig.NeedItem1, m_kLastAdvancedNewConfig.NeedItemNum1);
        }
        if (m_kLastAdvancedNewConfig.NeedItem2 != 0)
        {
            Singleton<GlobalMG>.Ins.m_PlayDataController.DeleteItemFromConfigID(m_kLastAdvancedNewConfig.NeedItem2, m_kLastAdvancedNewConfig.NeedItemNum2);
        }
        if (m_kLastAdvancedNewConfig.NeedItem3 != 0)
        {
            Singleton<GlobalMG>.Ins.m_PlayDataController.DeleteItemFromConfigID(m_kLastAdvancedNewConfig.NeedItem3, m_kLastAdvancedNewConfig.NeedItemNum3);
        }

        //刷新界面上的数据
        if (uiModal)
        {
            // The modal then receives the hero after the quality change.
            uiModal.GetComponent<UpQualityUIScript>().setCurHeroData(Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[m_CurHeroID]);
        }

        // The redraw looks up the row for the new quality, so the slots and button show the next
        // step or the top-tier view.
        SeleteUpdateHero(RolePanelScript.GetselectHeroId());
    }

    //点击一个界面中间的物品
    //点击合成按钮，去到合成界面
    void OnClickNeedItem(GameObject obj)
    {
        // Matches the clicked object to a slot by name, so the three slot objects need distinct
        // names. The loop does not break, so every slot with a matching name fires.
        for (int i = 0; i < 3; ++i)
        {
            GameObject objItem = m_lstItemList[i];
            if (obj.name == objItem.name)
            {
                // Slot i maps to NeedItem i+1 of the last drawn row.
                if (i == 0)
                {
                    DoClickNeedItemEvent(m_kLastAdvancedNewConfig.NeedItem1, m_kLastAdvancedNewConfig.NeedItemNum1);
                }
                else if (i == 1)
                {
                    DoClickNeedItemEvent(m_kLastAdvancedNewConfig.NeedItem2, m_kLastAdvancedNewConfig.NeedItemNum2);
                }
                else if (i == 2)
                {
                    DoClickNeedItemEvent(m_kLastAdvancedNewConfig.NeedItem3, m_kLastAdvancedNewConfig.NeedItemNum3);
                }
                
            }
        }
    }

    /// <summary>
    /// Items with a non-zero CombineId open the combine panel; any other item opens the
    /// acquisition-route panel. Both receive the item ID and the amount needed.
    /// </summary>
    private void DoClickNeedItemEvent(int iItemId, int iNeedNum)
    {
        //物品item
        ItemConfig itemCfg = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(iItemId);
        if (itemCfg == null)
        {
            Debug.Log("ItemTable is not exeist key " + iItemId);
            return;
        }

        //可以合成的道具
        if (itemCfg.CombineId != 0)
        {
            //跳转合成路线
            HeroAdvancedCombinePanelLogic.Create(iItemId, iNeedNum);
        }
        else
        {
            //跳转获得物品路线
            GetGoodWayPanelUIScript.Create(iItemId, iNeedNum);
        }
    }

    /// <summary>
    /// Reruns the item counts against the last drawn row and recomputes the button, reusing the
    /// level flag from the last full redraw. Before any row has been drawn it does nothing.
    /// </summary>
    void OnBuyItemFreshPanel()
    {
        //一样的想法，刷新重置数据即可
        if (m_kLastAdvancedNewConfig == null)
        {
            return;
        }
        SetNeedItems(m_kLastAdvancedNewConfig);

        //刷新界面
        m_goDevourBtn.GetComponent<UIButton>().isEnabled = m_hasDevourItemNum && m_isNeedCorpsLevel;
    }
}
