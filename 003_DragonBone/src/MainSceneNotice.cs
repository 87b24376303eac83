/*
 * Keeps main-menu notice badges current: it counts shop heroes that can be hired from fragments
 * plus owned heroes with an upgrade ready, stores the total in DataCenter and broadcasts notice
 * events. updateNotice runs once in Start and again each time DataUpdatePanel reports a data
 * change. A listener for activity awards refreshes the VIP and energy notices and is removed in
 * OnDestroy. The public static checks each test one upgrade path for one hero against config
 * tables and the player's items or gold, and need no instance.
 */
using System.Collections.Generic;
using UnityEngine;
using ClientProtocol;

public class MainSceneNotice : DataUpdatePanel
{
    /// <summary>
    /// Running total rebuilt on each updateNotice: updateCanHireHeros resets it, then
    /// CheckHerosNotify adds to it, so those two must run in that order.
    /// </summary>
    private int canHireHerosNum = 0;

    void Start()
    {
        updateNotice();
        // Runs once before registering so the badges are set at once, not only after the next data
        // update.
        AddDataUpdateFunc(new OnDataUpdateCallback(updateNotice), gameObject);

        Singleton<NotificationMG>.Ins.AddListener<int>(AllEvent.Get_Activity_Award_Success, OnGetActivityAwardSuccessUpdateVipBtnState);
        // Called directly with an ID that passes the check, so the VIP and energy notices are
        // broadcast once at start-up.
        OnGetActivityAwardSuccessUpdateVipBtnState(170008001);

        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Sync_Red_Point_State_Show, RedPointType.NewActivity);
    }

    void OnGetActivityAwardSuccessUpdateVipBtnState(int iActivityID)
    {
        // IDs strictly between the two bounds (170001001 to 170001009) or equal to either listed
        // value trigger the refresh; any other award ID is ignored.
        if ((iActivityID > 170001000 && iActivityID < 170001010) || iActivityID == 170008001 || iActivityID == 170008002)
        {
            Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Menu_Notice_Update, NoticeType.VipAward);
            Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Menu_Notice_Update, NoticeType.GetEnergy);
        }
    }

    void OnDestroy()
    {
        Singleton<NotificationMG>.Ins.RemoveListener<int>(AllEvent.Get_Activity_Award_Success, OnGetActivityAwardSuccessUpdateVipBtnState);
    }

    private void updateNotice()
    {
        updateCanHireHeros();
        CheckHerosNotify();
        // The hire notice is broadcast only when the total differs from the stored one, while the
        // head-icon notice goes out on every update.
        if (canHireHerosNum != Singleton<DataCenter>.Ins.mCanHireHeroNum)
        {
            Singleton<DataCenter>.Ins.mCanHireHeroNum = canHireHerosNum;
            Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Menu_Notice_Update, NoticeType.hireHero);
        }
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Menu_Notice_Update, NoticeType.HeadIconUnlock);
    }

    private void updateCanHireHeros()
    {
        canHireHerosNum = 0;
        List<ShopHeroData> list = new List<ShopHeroData>();
        list = Singleton<HeroShopMG>.Ins.shopHerosList;
        foreach (ShopHeroData shopHeroData in list)
        {
            // A shop hero counts only if no owned role has its hero ID, the player holds its
            // fragment item, and that count reaches ExchangeItemNum from the exchange row found at
            // the fragment ID plus a fixed offset.
            bool isHave = false;

            foreach (RoleData role in Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas.Values)
            {
                if (role.heroID == shopHeroData.heroShopConfig.ActorHeroID)
                {
                    isHave = true;
                    break;
                }
            }

            int heroFragmentID = HeroBagLogic.getHeroFragmentID(shopHeroData.heroShopConfig.ActorHeroID);
            if ((!isHave) &&
                Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas.ContainsKey(heroFragmentID)
                && Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[heroFragmentID].itemnum >= 
                    Singleton<ConfigMG>.Ins.m_HeroExchangeTable.GetConfigByKey(heroFragmentID + 319592500).ExchangeItemNum)
            {
                canHireHerosNum++;
            }
        }
    }

    //检测英雄通知
    void CheckHerosNotify()
    {
        // Each owned hero adds at most one to the total: the first check that passes ends that
        // hero's turn through continue, so a hero with several upgrades ready still counts once.
        foreach (RoleData role in Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas.Values)
        {
            if (CheckCanRoleEvolve(role))
            {
                canHireHerosNum++;
                continue;
            }
            if (CheckHeroCanEquipEvolve(role))
            {
                canHireHerosNum++;
                continue;
            }
            if (CheckHeroCanStartUp(role))
            {
                canHireHerosNum++;
                continue;
            }
            if (CheckHeroCanEquipStrength(role))
            {
                canHireHerosNum++;
                continue;
            }
            if (CheckHeroTalentSkill(role))
            {
                canHireHerosNum++;
                continue;
            }
        }   
    }

    //检测英雄是否可以升星

    public static bool CheckHeroCanStartUp(RoleData currentHero)
    {
        int configID = currentHero._ConfigId;
        // Builds the advancement key from the config ID and current star. Example: config ID
        // 100109005 at star 3 gives Max(5,0)=5 and Min(9005,500)=500, so 100800000 + 505*100 + 3 =
        // 100850503.
        int key = 100800000 + (Mathf.Max(configID - 100109000, 0) + Mathf.Min(configID - 100100000, 500)) * 100 + currentHero.GetEvoloveStar();

        // A missing key is logged and treated as not ready.
        if (!Singleton<ConfigMG>.Ins.m_ActorAdvancedTable.GetConfig().ContainsKey(key))
        {
            Debug.LogError("ActorAdvancedTable is not contains key" + key);
            return false;
        }

        ActorAdvancedConfig currentHeroInfo = Singleton<ConfigMG>.Ins.m_ActorAdvancedTable.GetConfigByKey(key);

        // Only heroes below five stars whose row names a first item can qualify; a zero item ID
        // gives false, and only that first item's amount is compared.
        if (currentHero.GetEvoloveStar() < 5 && currentHeroInfo.AdvancedNeedItem1 != 0)
        {
            int num = Singleton<GlobalMG>.Ins.m_PlayDataController.GetItemNumByConfigId(currentHeroInfo.AdvancedNeedItem1);

            if(num >= currentHeroInfo.AdvancedItemNum1)
            {
                return true;
            }
        }

        return false;
    }

    //检测英雄是否可以进阶

    public static bool CheckCanRoleEvolve(RoleData currentHero)
    {
        // Each hero check returns false while its feature is locked.
        if (!Singleton<SystemMG>.Ins.GetSystemIfOpen(MaimSceneMenuType.RoleEvolve, false))
        {
            return false;
        }
        int currentHeroLevel = currentHero.GetQuality();

        // The row is keyed by the hero's current quality; a missing row is logged and gives false.
        AdvancedNewConfig heroAdvancedConfigData = Singleton<ConfigMG>.Ins.m_AdvancedNewTable.GetConfigByKey(currentHeroLevel);

        if (heroAdvancedConfigData == null)
        {
            DebugEx.Error("Can't find AdvancedNewConfig heroId = " + currentHero.heroID);

            return false;
        }
        // Below NeedHerolevel the hero cannot advance, whatever items are held.
        if (currentHero._Level < heroAdvancedConfigData.NeedHerolevel)
        {
            return false;
        }

        ItemData tmpItemData = null;

        // Each of the three item slots applies only when its ID is positive; the item must be
        // present in m_ItemDatas with itemnum at least the stated amount, and an absent item fails
        // at once.
        if (heroAdvancedConfigData.NeedItem1 > 0)
        {
            if (!Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas.TryGetValue(heroAdvancedConfigData.NeedItem1, out tmpItemData)
                || tmpItemData.itemnum < heroAdvancedConfigData.NeedItemNum1)
            {
                return false;
            }
        }
        if (heroAdvancedConfigData.NeedItem2 > 0)
        {
            if (!Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas.TryGetValue(heroAdvancedConfigData.NeedItem2, out tmpItemData)
                || tmpItemData.itemnum < heroAdvancedConfigData.NeedItemNum2)
            {
                return false;
            }
        }
        if (heroAdvancedConfigData.NeedItem3 > 0)
        {
            if (!Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas.TryGetValue(heroAdvancedConfigData.NeedItem3, out tmpItemData)
               || tmpItemData.itemnum < heroAdvancedConfigData.NeedItemNum3)
            {
                return false;
            }
        }
        return true;
    }

    //检查英雄是否可以装备进阶

    public static bool CheckHeroCanEquipEvolve(RoleData currentHero)
    {
        if (!Singleton<SystemMG>.Ins.GetSystemIfOpen(MaimSceneMenuType.SystemEvolve, false))
        {
            return false;
        }
        // True as soon as any equipped item can evolve; slot value 0 is skipped by
        // CheckEquipCanEvolve.
        foreach (int itemId in currentHero._equipments)
        {
            if (CheckEquipCanEvolve(itemId))
            {
                return true;
            }
        }
        return false;
    }

    //检查装备是否可以进阶

    private static bool CheckEquipCanEvolve(int itemId)
    {
        if (itemId == 0)
        {
            return false;
        }
        else
        {
            EquitEvolveConfig equipEvolveData = null;
            // itemId is the key into the player's item map, and the evolve row sits at that item's
            // config ID plus a fixed offset; equipment with no row cannot evolve.
            int evolveBaseKey = Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[itemId]._ConfigId + 330000000;
            if (Singleton<ConfigMG>.Ins.m_EquitEvolveTable.GetConfig().ContainsKey(evolveBaseKey))
            {
                equipEvolveData = Singleton<ConfigMG>.Ins.m_EquitEvolveTable.GetConfigByKey(evolveBaseKey);
                // All three requirements must hold; a requirement whose ID is 0 counts as met.
                if (NeedItemIsEnough(equipEvolveData.EvolveItemID1, equipEvolveData.EvolveItemNum1) && NeedItemIsEnough(equipEvolveData.EvolveItemID2, equipEvolveData.EvolveItemNum2) && NeedItemIsEnough(equipEvolveData.EvolveItemID3, equipEvolveData.EvolveItemNum3))
                {
                    return true;
                }
            }
        }
        return false;
    }

    private static bool NeedItemIsEnough(int configID, int num)
    {
        if (configID == 0)
        {
            return true;
        }

        // Passes the item and amount to the resource check with false as its third argument and
        // returns its answer.
        if(Singleton<GlobalMG>.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox(ResourceType.CONSUME_ITEM, num, false, configID))
        {
            return true;
        }

        return false;
    }

    //检测英雄装备是否可以强化

    public static bool CheckHeroCanEquipStrength(RoleData currentHero)
    {
        if (!Singleton<SystemMG>.Ins.GetSystemIfOpen(MaimSceneMenuType.SystemStrength, false))
        {
            return false;
        }
        int equipCount = currentHero._equipments.Length;

        for (int i = 0; i < equipCount; i++)
        {
            if (CheckEquipCanStrength(currentHero._equipments[i], currentHero._Level))
            {
                return true;
            }

        }
        return false;
    }

    //检测装备是否可以强化

    private static bool CheckEquipCanStrength(int itemId, int iLevel)
    {
        if (itemId == 0)
        {
            return false;
        }
        // Costs are worked out for the next strengthen level, one above the current.
        int equipStrengthenLv = Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas[itemId].GetStrengthenLv() + 1;

        // Both costs grow piecewise linearly: a base plus a per-level rate, with extra rates added
        // past level 25 and again past 50; this first total is divided by 100 and truncated.
        // Example: at next level 30 each sum is base + 30*rate2 + 5*rate3 + 0*rate4.
        int cost = (int)((Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("EquitStrengthen1").Value + equipStrengthenLv * Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("EquitStrengthen2").Value + Mathf.Max(equipStrengthenLv - 25, 0) * Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("EquitStrengthen3").Value + Mathf.Max(equipStrengthenLv - 50, 0) * Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("EquitStrengthen4").Value) * 1f / 100f);

        int needItemCost = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("EquitStrengthen5").Value + equipStrengthenLv * Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("EquitStrengthen6").Value + Mathf.Max(equipStrengthenLv - 25, 0) * Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("EquitStrengthen7").Value + Mathf.Max(equipStrengthenLv - 50, 0) * Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("EquitStrengthen8").Value;

        int playerNeedItemNum = Singleton<GlobalMG>.Ins.m_PlayDataController.GetItemNumByConfigId(120606021);
        int playerCoinItemNum = Singleton<GlobalMG>.Ins.m_PlayDataController.GetItemNumByConfigId(120600001);

        // Fails when the next level would exceed the hero's level or when either of the two held
        // item counts falls short of its computed cost.
        if ((equipStrengthenLv > iLevel || playerNeedItemNum < cost || playerCoinItemNum < needItemCost))
        {
            return false;
        }
        return true;
    }

    //检查英雄天赋是否可以升级
    
    public static bool CheckHeroTalentSkill(RoleData currentHero)
    {
        if (!Singleton<SystemMG>.Ins.GetSystemIfOpen(MaimSceneMenuType.RoleSkill, false))
        {
            return false;
        }

        // Gold is read once and only compared, never reduced, so each talent is tested against the
        // full amount.
        int ownMoney = Singleton<GlobalMG>.Ins.m_PlayDataController.GetCurrencyNum(ResourceType.GOLD);
        foreach (RoleTalentSkillData item in currentHero._skillDatas.GetAllTalentSkills().Values)
        {
            var nextUpgradeCost =  RoleSkillInforLogic.GetTalentSkillUpgradeCost(item);

            // A talent qualifies when the hero's quality reaches its AdvancedNewID, the hero's
            // level is above the talent's current level, and the gold covers its next upgrade.
            if (item.TalentSkillConfigData.AdvancedNewID <= currentHero.GetQuality() && currentHero._Level > item.CurrentLevel  && ownMoney >= nextUpgradeCost)
            {
                return true;
            }
        }
        return false;
    }

    // 检查是否有新解锁的头像
    public static bool CheckHeadIconNewUnlock()
    {
        // Builds the head-icon list on first use, while it is still empty.
        if (Singleton<DataCenter>.Ins.m_lstHeroIconList.Count <= 0)
        {
            ReheadIconPanel.InitMercenaryHeadDataList();
        }

        foreach (MercenaryHeadData heads in Singleton<DataCenter>.Ins.m_lstHeroIconList)
        {
            // Only locked heads are tested; type 0 needs an item count, type 1 needs an owned
            // role, and other types are never reported.
            if (heads.bLock)
            {
                if (heads.iType == 0)
                {
                    // Item-unlocked heads need a positive item ID other than the one excluded
                    // value and at least iUlockNeedItemNum of that item.
                    if (heads.iUlockNeedItemID > 0 && heads.iUlockNeedItemID != 120601001)
                    {
                        ItemData tmpItemData = null;

                        if (Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas.TryGetValue(heads.iUlockNeedItemID, out tmpItemData)
                            && tmpItemData.itemnum >= heads.iUlockNeedItemNum)
                        {
                            return true;
                        }
                    }
                }
                else if (heads.iType == 1)
                {
                    RoleData tmpRoleData = null;
                    // For role-unlocked heads the ID field is a key into m_RoleDatas, and that
                    // role's quality must reach iUlockNeedItemNum.
                    if (Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas.TryGetValue(heads.iUlockNeedItemID, out tmpRoleData)
                        && tmpRoleData.GetQuality() >= heads.iUlockNeedItemNum)
                    {
                        return true;
                    }
                }
            }
        }
        return false;
    }
}
