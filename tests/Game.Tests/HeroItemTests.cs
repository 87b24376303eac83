using System;
using System.Collections.Generic;
using System.Linq;
using Cmd;
using GameServer;
using Net;
using UnityEngine;
using Xunit;

/// <summary>
/// Area (c), heroes and items (jobs F5-F14, F33-F35): the player logs in as a guest through the program's own login chain
/// against the server stand-in, which holds the role, its heroes and the bag (CP_GET_HEROS, CP_GET_TEAM, CP_LOAD_ITEM);
/// then each job's request goes out as its panel sends it, and the reply is handled as the network hands it on.
/// </summary>
public static class HeroItemHost
{
    public const int Hero = 100100001;
    public const int Hero2 = 100100002;
    public const int Gold = 120600001;

    /// <summary>The stand-in's bag answer (CP_LOAD_ITEM): one record a template, itemidx = template id.</summary>
    public static ItemData_Response Item(int template, int num, int hero = 0)
    {
        ItemData_Response item = new ItemData_Response();
        item.itemidx = template;
        item.templateidx = template;
        item.itemnum = num;
        item.herotid = hero;
        return item;
    }

    /// <summary>Boots, logs in as a guest whose role owns hero 100100001 (line-up: it alone) and the items given, up to the main menu.</summary>
    public static Server LogIn(params ItemData_Response[] items)
    {
        return LogIn(null, items);
    }

    /// <summary>As LogIn, with what the server holds or answers besides (more heroes, line-ups, replies) set by <paramref name="setup"/>.</summary>
    public static Server LogIn(Action<Server, Player> setup, params ItemData_Response[] items)
    {
        Server server = GameHost.Boot(() => GameObject.Find("FirstLoginPanel(Clone)") != null, 600);
        ItemList_Response bag = new ItemList_Response();
        bag.list.AddRange(items);
        server.Register(NetProtocol.CP_LOAD_ITEM, (body, session) => Server.Reply(bag));
        GameHost.Frames(() => false, 30);
        UICamera.Click(GameObject.Find("FirstLoginPanel(Clone)").GetComponent<FirstLoginPanelLogic>().VisitBtn);
        GameHost.Frames(() => server.Received.Any(r => r.Key == NetProtocol.CP_GET_SRVLIST), 300);
        GameHost.Frames(() => false, 20);
        Player p = server.World.Players.Values.Single();
        server.World.StartHeroTid = Hero;
        server.World.CreateRole(p, "Tester");
        p.Role.newbies = 100;
        if (setup != null)
            setup(server, p);
        Singleton<GlobalMG>.Ins.m_LoginControl.LogicSrvSelectSend(1);
        Assert.True(GameHost.Frames(() => Singleton<GameStateMG>.Ins.getCurrentGameState() == GameState.MENU_STATE
            && server.Received.Any(r => r.Key == NetProtocol.CP_LOAD_ITEM), 2000));
        Assert.True(GameHost.Frames(() => Bag.Count == items.Length, 300));
        return server;
    }

    public static Dictionary<int, ItemData> Bag { get { return Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas; } }

    /// <summary>Sends as the program does and runs frames until the reply is handled (the stand-in got it and the client's queue is free).</summary>
    public static T Sent<T>(Server server, NetProtocol cmd) where T : new()
    {
        Assert.True(GameHost.Frames(() => server.Received.Any(r => r.Key == cmd), 300));
        GameHost.Frames(() => false, 20);
        return Server.Read<T>(server.Received.Last(r => r.Key == cmd).Value);
    }
}

[Collection("Engine")]
public class BagTests
{
    [Fact]
    public void BagLoadsAndUsingPartOfAStackLeavesTheRest()
    {
        Server server = HeroItemHost.LogIn(HeroItemHost.Item(1001, 1), HeroItemHost.Item(5001, 5));
        Assert.Equal(5, HeroItemHost.Bag[5001].itemnum);

        // BagItemSolt.UseSecondConfirm: the count chosen, then the request; the reply has no body.
        Singleton<GlobalMG>.Ins.m_PlayDataController.SetCurrentUseItem(5001, 2);
        ConsumeItem_Request use = new ConsumeItem_Request();
        use.itemidx = 5001;
        use.templateidx = 5001;
        use.itemnum = 2;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<ConsumeItem_Request>(NetProtocol.CP_CONSUME_ITEM, use);

        Assert.Equal(2, HeroItemHost.Sent<ConsumeItem_Request>(server, NetProtocol.CP_CONSUME_ITEM).itemnum);
        Assert.Equal(3, HeroItemHost.Bag[5001].itemnum);
    }

    [Fact]
    public void CombineTakesTheMaterialAndGoldForEachMadeAndAddsTheItem()
    {
        Server server = HeroItemHost.LogIn(HeroItemHost.Item(2001, 12), HeroItemHost.Item(HeroItemHost.Gold, 500));
        server.Register(NetProtocol.CP_ITEM_COMBINE, (body, session) => Server.Reply(HeroItemHost.Item(1001, 2)));

        // HeroAdvancedCombinePanelLogic.SendDataServer, "combine all" of recipe 1 (5 ore and 100 gold each).
        ItemCombine_Request req = new ItemCombine_Request();
        req.combine_all = true;
        req.combine_idx = 1;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_ITEM_COMBINE, req);

        HeroItemHost.Sent<ItemCombine_Request>(server, NetProtocol.CP_ITEM_COMBINE);
        Assert.Equal(2, HeroItemHost.Bag[2001].itemnum);
        Assert.Equal(300, Singleton<GlobalMG>.Ins.m_PlayDataController.GetCurrencyNum(ResourceType.GOLD));
        Assert.Equal(2, HeroItemHost.Bag[1001].itemnum);
    }
}

/// <summary>F6 equipment worn, F10 hero attributes: the bag's records name the hero that wears them.</summary>
[Collection("Engine")]
public class EquipTests
{
    [Fact]
    public void WornWeaponIsPlacedOnItsHeroAndRaisesItsAttributes()
    {
        HeroItemHost.LogIn(HeroItemHost.Item(1001, 1, HeroItemHost.Hero), HeroItemHost.Item(1002, 1));
        RoleData role = Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[HeroItemHost.Hero];

        Assert.Equal(1001, role._equipments[3]);
        Assert.Equal(0, role._equipments[1]);
        int worn = role.fightingCapacity;
        Assert.True(role.CalculateHeroAttribute(new ItemList_Response()) < worn);
        Assert.Equal(worn, role.CalculateHeroAttribute());
        Assert.Equal(20, role.m_AttributeDatas[RoleData.ATTRIBUTE_EQUIP]._PropertiesChangeByValue[(int)AllAttributeType.ATK]);
    }

    /// <summary>F7 synthesis: five items go in (EquipSynthesisLogic), the made equipment comes back into the bag.</summary>
    [Fact]
    public void SynthesisReplyPutsTheMadeEquipmentInTheBag()
    {
        Server server = HeroItemHost.LogIn(HeroItemHost.Item(2001, 5), HeroItemHost.Item(HeroItemHost.Gold, 100));
        ItemData_Response made = HeroItemHost.Item(1002, 1);
        made.itemidx = 77;
        server.Register(NetProtocol.CP_MAKE_EQUIP, (body, session) => Server.Reply(made));

        MakeEquip_Request req = new MakeEquip_Request();
        req.itemidx_1 = req.itemidx_2 = req.itemidx_3 = req.itemidx_4 = req.itemidx_5 = 2001;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<MakeEquip_Request>(NetProtocol.CP_MAKE_EQUIP, req);

        HeroItemHost.Sent<MakeEquip_Request>(server, NetProtocol.CP_MAKE_EQUIP);
        Assert.Equal(1002, HeroItemHost.Bag[77]._ConfigId);
    }
}

/// <summary>F9 hero recruit: a hero card that comes into the bag hires its hero (PlayDataControllerMG.IsCreateHero).</summary>
[Collection("Engine")]
public class HeroRecruitTests
{
    [Fact]
    public void CardOfAHeroNotOwnedHiresItOnceAndIsUsedUp()
    {
        Hero_Response hired = new Hero_Response();
        hired.herotid = HeroItemHost.Hero2;
        hired.herolv = 1;
        hired.quality = 1;
        Server server = HeroItemHost.LogIn((s, p) => s.Register(NetProtocol.CP_HIRE_HERO, (body, session) => Server.Reply(hired)),
            HeroItemHost.Item(6001, 1), HeroItemHost.Item(6002, 1));
        // The card of the hero already owned sent nothing; the other one asked for its hero.
        HeroItemHost.Sent<CreateHero_Request>(server, NetProtocol.CP_HIRE_HERO);
        Assert.Equal(new[] { 6002 }, server.Received.Where(r => r.Key == NetProtocol.CP_HIRE_HERO)
            .Select(r => Server.Read<CreateHero_Request>(r.Value).templateidx).ToArray());
        Assert.True(GameHost.Frames(() => Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas.ContainsKey(HeroItemHost.Hero2), 100));
        Assert.False(HeroItemHost.Bag.ContainsKey(6002));
        Assert.True(HeroItemHost.Bag.ContainsKey(6001));
        // The new hero's equipment is asked for next.
        Assert.Equal(HeroItemHost.Hero2, HeroItemHost.Sent<HeroIdx_Request>(server, NetProtocol.CP_HERO_ITEMS).herotid);
    }
}
