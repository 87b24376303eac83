/*
 * Keeps one ShopHeroData per hero-shop config row and tracks which rows are unlocked. Init
 * rebuilds the list and asks the server for the unlock list. The CP_LOAD_HEROLOCK response opens
 * the listed heroes and those with no game event, and hooks the rest to their event logic. Event
 * progress lands in UpdateShopHeroData and completion in AchieveShopHeroData, which opens the
 * hero, sends the whole unlock list back with CP_SYNC_HEROLOCK and pops an unlock alert. Flag
 * changes made through SetHeroShop_ItemData broadcast Update_HeroShop_Data.
 */
using System.Collections.Generic;

using ProtoBuf;
using Cmd;
using Net;

public class HeroShopMG : Singleton<HeroShopMG>
{
    public List<ShopHeroData> shopHerosList = new List<ShopHeroData>();

    /// <summary>
    /// Shop config ids reported by the server or unlocked by events; the full list is sent back on
    /// each new unlock.
    /// </summary>
    private List<int> unLockHeroList = new List<int>();

    public HeroShopMG()
    {
        EventMG.ProtocolEvent.AddFunc(NetProtocol.CP_LOAD_HEROLOCK, OnLoadHeroLockSrvResponse);
        EventMG.ProtocolEvent.AddFunc(NetProtocol.CP_SYNC_HEROLOCK, OnSetHeroLockSrvResponse);
    }
    public void Init()
    {
        // The response handler walks shopHerosList, which this method refills in the same call
        // right after sending the request.
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_LOAD_HEROLOCK, null);
        shopHerosList.Clear();

        foreach (HeroShopConfig heroShopconfig in Singleton<ConfigMG>.Ins.m_HeroShopTable.GetConfig().Values)
        {
            ShopHeroData data = new ShopHeroData();
            data.heroShopConfig = heroShopconfig;

            shopHerosList.Add(data);
        }
    }


    /// <summary>
    /// Removes the two protocol handlers that the constructor registers.
    /// </summary>
    public void Release()
    {
        EventMG.ProtocolEvent.DelFunc(NetProtocol.CP_LOAD_HEROLOCK, OnLoadHeroLockSrvResponse);
        EventMG.ProtocolEvent.DelFunc(NetProtocol.CP_SYNC_HEROLOCK, OnSetHeroLockSrvResponse);
    }

    private void OnLoadHeroLockSrvResponse(object _Obj)
    {
        ushort code = (ushort)EventData.First(_Obj);
        // A nonzero code is ignored and leaves every flag untouched.
        if (code != 0)
        {
            return;
        }

        byte[] protocolDataArray = (byte[])EventData.Second(_Obj);

        // No hero unlocked yet comes as an empty body (the empty list is not written); the locked
        // heroes below still track their events.
        HeroLock_Data item = protocolDataArray == null ? new HeroLock_Data() : ProtoBuf.SerializerFunc.Deserialize<HeroLock_Data>(protocolDataArray);

        // herolock holds comma-separated shop ids, so "3,7,12" opens those three rows. Each piece
        // must parse as an int, so an empty piece from a trailing comma makes int.Parse throw. An
        // empty string keeps the previous unLockHeroList.
        if (item.herolock != string.Empty)
        {
            string[] arr = item.herolock.Split(',');
            unLockHeroList.Clear();
            foreach (string num in arr)
            {
                unLockHeroList.Add(int.Parse(num));
                SetHeroShop_ItemData(int.Parse(num), OnSaleType.LockOpend, true);
            }
        }

        foreach (ShopHeroData data in shopHerosList)
        {
            // Rows without a game event are always open; rows whose event logic is missing stay
            // closed and get no condition.
            if (data.heroShopConfig.GameEventID == 0)
            {
                data.HasOpened = true;
            }

            if (data.HasOpened)
                continue;

            EventLogic eventLogic = Singleton<GameEventMG>.Ins.GetEventLogic(data.heroShopConfig.GameEventID);

            if (eventLogic == null)
                continue;

            data.condition = eventLogic._Condition.ConditionData;
            // Passes the shop config id, which is what both callbacks match rows against.
            eventLogic.Accept(0, data.heroShopConfig.ID, new CallbackDelegate(UpdateShopHeroData), new CallbackDelegate(AchieveShopHeroData), true);
        }
    }

    private void OnSetHeroLockSrvResponse(object _Obj)
    {
        ushort code = (ushort)EventData.First(_Obj);
        if (code != 0)
        {
            return;
        }
    }

    /// <summary>
    /// The event data carries the shop id and the progress count; progress is stored without a
    /// broadcast, so panels pick it up only when they next refresh.
    /// </summary>
    private void UpdateShopHeroData(object _Data)
    {
        int heroId = (int)EventData.First(_Data);

        foreach (ShopHeroData data in shopHerosList)
        {
            if (data.heroShopConfig.ID == heroId)
            {
                int achieveData = (int)EventData.Second(_Data);
                data.AchieveData = achieveData;
            }
        }
    }

    private void AchieveShopHeroData(object _Data)
    {
        // Here the data is the shop id itself, not an EventData pair.
        int heroId = (int)_Data;
        SetHeroShop_ItemData(heroId, OnSaleType.LockOpend, true);

        if (!unLockHeroList.Contains(heroId))
        {
            unLockHeroList.Add(heroId);

            string lockHeros = string.Empty;

            // Joins the ids in insertion order: [3,7] plus 12 gives "3,7,12". The list always has
            // at least one entry here, so the empty check below always passes.
            for (int i = 0;i < unLockHeroList.Count;i++)
            {
                if (i == 0)
                {
                    lockHeros = unLockHeroList[0].ToString();
                }
                else
                {
                    lockHeros = lockHeros + "," + unLockHeroList[i].ToString();
                }
            }

            if (lockHeros != string.Empty)
            {
                Cmd.HeroLock_Data request = new Cmd.HeroLock_Data();
                request.herolock = lockHeros;
                //发送到服务端锁定的英雄
                BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_SYNC_HEROLOCK, request);

                HeroShopConfig data = Singleton<ConfigMG>.Ins.m_HeroShopTable.GetConfigByKey(heroId);
                // The alert carries the actor hero id, while the sync request carries shop ids.
                CombatEventData combatEventData = new CombatEventData(new EventData(PopWaitBoxType.HeroUnlock, data.ActorHeroID));
                BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoTwoAlert,
                                         GameAlertType.kPopAchieveBox,
                                         MsgAlertType.kMsgFristAlert,
                                         combatEventData, null, null);
            }
        }
    }

    /// <summary>
    /// Set the HeroShop item data
    /// </summary>
    /// <param name="heroShopId"></param>
    /// <param name="type"></param>
    /// <param name="trueOrFalse"></param>
    public void SetHeroShop_ItemData(int heroShopId, OnSaleType type, bool trueOrFalse)
    {
        // Broadcasts once per matching row and not at all when no row has heroShopId; an unknown
        // type changes nothing but still broadcasts.
        foreach (ShopHeroData data in shopHerosList)
        {
            if (data.heroShopConfig.ID == heroShopId)
            {
                switch (type)
                {
                    case OnSaleType.LockOpend:
                        data.HasOpened = trueOrFalse;
                        break;
                    case OnSaleType.Discount:
                        data.Disconting = trueOrFalse;
                        break;
                    case OnSaleType.TimeLimit:
                        data.TimeLimiting = trueOrFalse;
                        break;
                    case OnSaleType.HasHired:
                        data.HasHireed = trueOrFalse;
                        break;
                    default:
                        break;
                }
				Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Update_HeroShop_Data);
			}
        }
    }
}
