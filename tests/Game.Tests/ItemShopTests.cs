using System.Collections.Generic;
using System.Linq;
using Cmd;
using GameServer;
using UnityEngine;
using Xunit;

namespace ItemShop
{
    /// <summary>
    /// The bag, shops, profile, jewels and mine: a returning role enters the
    /// main menu, the player opens each job's panel from its entry and taps through it; the server stand-in answers from
    /// the role's state, which the next load sees.
    /// </summary>
    [Collection("Engine")]
    public class ItemShopTests
    {
        const int Ore = 2001;

        static int Gold { get { return Singleton<GlobalMG>.Ins.m_PlayDataController.GetCurrencyNum(ResourceType.GOLD); } }

        /// <summary>Until the main menu shows, its view started (as GameHost.Boot waits).</summary>
        static void Menu()
        {
            Assert.True(GameHost.Frames(() => Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mainscene != null, 3000));
        }

        /// <summary>Taps a button once its panel has started (its listener set).</summary>
        static void Tap(string path)
        {
            Assert.True(GameHost.Frames(() => GameObject.Find(path) != null && GameObject.Find(path).GetComponent<UIEventListener>() != null
                && GameObject.Find(path).GetComponent<UIEventListener>().onClick != null), path);
            GameHost.Tap(path);
        }

        /// <summary>The keyboard's count in the count box's input, once the box has started (its buttons' listeners set).</summary>
        static void TypeCount(string count)
        {
            Assert.True(GameHost.Frames(() => GameObject.Find("BuyAndSellBoxSecondConfirm(Clone)/ConfirmBtn") != null
                && GameObject.Find("BuyAndSellBoxSecondConfirm(Clone)/ConfirmBtn").GetComponent<UIEventListener>() != null));
            GameObject.Find("BuyAndSellBoxSecondConfirm(Clone)/EnterInput").GetComponent<UIInput>().Type(count);
        }

        static UILabel Label(string path)
        {
            return GameObject.Find(path).GetComponent<UILabel>();
        }

        /// <summary>
        /// Bag: of a stack of five ores, a count typed into the count box is used (an ore pays a gold), and its add button
        /// (the slider's end) sells the rest (each at its price in gold).
        /// </summary>
        [Fact]
        public void BagUsesATypedCountOfAStackAndSellsTheRest()
        {
            GameServer.Player role = null;
            Server server = GameHost.EnterWithRole((s, p) =>
            {
                role = p;
                s.World.AddItem(p, Ore, 5, 0);
                s.World.Pay(p, s.World.GoldTid, 100);
            });
            Menu();
            Assert.Equal(100, Gold);
            Tap("MainScene(Clone)/RightTopMenu/HorizontalMoveContent/GridLayer/menuItem2/ItemBtn");
            const string slot = "BagPanel1(Clone)/LayerGrid/BagGrid1/EquipmentArea1/EquipmentSlot1";
            Assert.True(GameHost.Frames(() => GameObject.Find(slot + "/Label") != null));
            Assert.Equal("5", Label(slot + "/Label").text);

            GameHost.Tap(slot);
            Tap("ItemStaticsInfo(Clone)/GoOff/Panel/FirstBtn");
            TypeCount("2");
            GameHost.Tap("BuyAndSellBoxSecondConfirm(Clone)/ConfirmBtn");
            Assert.True(GameHost.Frames(() => Label(slot + "/Label").text == "3", 3000));
            Assert.Equal(3, role.Count(Ore));
            Assert.True(GameHost.Frames(() => Gold == 102, 3000));

            GameHost.Tap(slot);
            Tap("ItemStaticsInfo(Clone)/GoOff/Panel/SecondBtn");
            Tap("BuyAndSellBoxSecondConfirm(Clone)/AddBtn");
            Assert.Equal("3", Label("BuyAndSellBoxSecondConfirm(Clone)/EnterInput/Label").text);
            GameHost.Tap("BuyAndSellBoxSecondConfirm(Clone)/ConfirmBtn");
            Assert.True(GameHost.Frames(() => Gold == 105, 3000));
            Assert.Equal(0, role.Count(Ore));
            Assert.Equal(102 + 3, role.Count(server.World.GoldTid));
        }

        /// <summary>
        /// Shops: the store's consume tab sells two ore shards (a count typed into the count box) for 10 gold of 110; its
        /// weapon tab sells the sword for 50 gold of 100; the armour's 80 is then refused. The mystery store sells its stock
        /// for gold and rolls it anew for tokens.
        /// </summary>
        [Fact]
        public void StoreSellsForGoldAndRefusesWhatTheGoldCannotPay()
        {
            GameServer.Player role = null;
            Server server = GameHost.EnterWithRole((s, p) =>
            {
                role = p;
                s.World.Pay(p, s.World.GoldTid, 110);
                s.World.Pay(p, s.World.TokenTid, 20);
            });
            Menu();
            Tap("MainScene(Clone)/Store/Offset/StoreBtn");
            const string row = "StorePanel(Clone)/Scroll/RootActorView/StoreItemArea(Clone)/";
            Assert.True(GameHost.Frames(() => GameObject.Find(row + "ItemColumn2/PriceNode/PriceCount") != null));
            GameHost.Tap("StorePanel(Clone)/ItemTypeCheckGroup/Consume");
            Assert.True(GameHost.Frames(() => GameObject.Find(row + "ItemColumn3/PriceNode/PriceCount") != null));
            Assert.Equal("5", Label(row + "ItemColumn3/PriceNode/PriceCount").text);
            GameHost.Tap(row + "ItemColumn3/BuyBtn");
            TypeCount("2");
            Assert.Equal("10", Label("BuyAndSellBoxSecondConfirm(Clone)/PriceNode/PriceCount").text);
            GameHost.Tap("BuyAndSellBoxSecondConfirm(Clone)/ConfirmBtn");
            Assert.True(GameHost.Frames(() => Label("StorePanel(Clone)/ExchangeMoneyNode/Gem4/Label").text == "100", 3000));
            Assert.Equal(2, role.Count(2002));
            GameHost.Frames(() => false, 40);
            GameHost.Tap("StorePanel(Clone)/ItemTypeCheckGroup/Weapon");
            Assert.True(GameHost.Frames(() => GameObject.Find(row + "ItemColumn3") == null));
            Assert.Equal("50", Label(row + "ItemColumn1/PriceNode/PriceCount").text);
            Assert.Equal("100", Label("StorePanel(Clone)/ExchangeMoneyNode/Gem4/Label").text);

            GameHost.Tap(row + "ItemColumn1/BuyBtn");
            Tap("BuyAndSellBoxSecondConfirm(Clone)/ConfirmBtn");
            Assert.True(GameHost.Frames(() => Label("StorePanel(Clone)/ExchangeMoneyNode/Gem4/Label").text == "50", 3000));
            Assert.Equal(50, role.Count(server.World.GoldTid));
            Assert.Equal(1, role.Count(1001));
            Assert.Contains(Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas.Values, i => i._ConfigId == 1001 && i.heroID == 0);

            // A second later (a buy waits half a second after the last), the armour costs more than is left.
            GameHost.Frames(() => false, 40);
            GameHost.Tap(row + "ItemColumn2/BuyBtn");
            Tap("BuyAndSellBoxSecondConfirm(Clone)/ConfirmBtn");
            GameHost.Settle(server);
            Assert.Equal(2, GameHost.Count(server, Net.NetProtocol.CP_BUY_ITEM));
            Assert.Equal(50, Gold);
            Assert.Equal(new[] { "Not enough gold. Get more?" }, CoreJobs.Boxes());
            CoreJobs.TapBox(2);

            // The mystery store: five of each hero's fragments for 25 gold; both bought, the stock refreshed for 20 tokens,
            // and the first again is more than the gold left.
            Tap("MainScene(Clone)/Scene/MysteryShop");
            const string mystery = "MainStorePanel(Clone)/Store/Scroll/StoreItemNode/MysteryStoreItemArea(Clone)/Offset/";
            Assert.True(GameHost.Frames(() => GameObject.Find(mystery + "ItemColumn2/PriceNode/PriceCount") != null
                && Label(mystery + "ItemColumn2/PriceNode/PriceCount").text == "25", 3000));
            Assert.Equal("5", Label(mystery + "ItemColumn1/ItemNum").text);
            foreach (string column in new[] { "ItemColumn1", "ItemColumn2" })
            {
                GameHost.Tap(mystery + column + "/Button");
                GameHost.Sent<Cmd.TemplateIdx_Request>(server, Net.NetProtocol.CP_BUY_MSHOPITEM);
            }
            Assert.Equal(new[] { 0, 5, 5 }, new[] { role.Count(server.World.GoldTid), role.Count(4001), role.Count(4002) });
            Assert.True(GameObject.Find(mystery + "ItemColumn1").transform.FindChild("HasBuy").gameObject.activeSelf);
            Assert.Equal(0, Gold);
            Tap("MainStorePanel(Clone)/Store/RefreshBtn");
            GameHost.Sent<Cmd.TemplateIdx_Request>(server, Net.NetProtocol.CP_MANUALUP_MSHOP);
            Assert.Equal(0, role.Count(server.World.TokenTid));
            Assert.True(GameObject.Find(mystery + "ItemColumn1/Button").activeSelf);
            GameHost.Tap(mystery + "ItemColumn1/Button");
            GameHost.Settle(server);
            Assert.Equal(2, GameHost.Count(server, Net.NetProtocol.CP_BUY_MSHOPITEM));
            Assert.Equal(new[] { "Not enough gold. Get more?" }, CoreJobs.Boxes());
        }

        /// <summary>
        /// Coliseum store (from corps level 2): a ware with a basic attribute, its shop row selling the Iron Sword, shows the
        /// attribute and its value.
        /// </summary>
        [Fact]
        public void ColiseumStoreShowsTheAttributeOfAWare()
        {
            GameHost.EnterWithRole((s, p) => p.Role.mclevel = 2);
            Menu();
            JuedouShopConfig ware = Singleton<ConfigMG>.Ins.m_JuedouShopTable.GetConfigByKey(601);
            ware.ItemID = 1001;
            GameHost.TapLive("MainScene(Clone)/Scene/Coliseum");
            GameHost.TapLive("ColiseumPanel(Clone)/StoreBtn");
            const string cell = "MainStorePanel(Clone)/ColiseumStore/Scroll/StoreItemNode/ChallengeStoreItemArea(Clone)/Offset/ItemColumn1/";
            Assert.True(GameHost.Frames(() => GameObject.Find(cell + "ItemNameLabel") != null && Label(cell + "ItemNameLabel").text != "", 3000));
            ware.ItemID = 5001;
            Assert.Equal("Attack 20", Label(cell + "ItemAttrib").text);
        }

        /// <summary>
        /// Profile: the profile shows the role; the start hero's head icon is unlocked and worn; a rename with no name is stopped
        /// by the panel, one to another role's name is refused by the server (1053), and a free one renames the role and
        /// logs out.
        /// </summary>
        [Fact]
        public void ProfileChangesTheHeadIconAndRenamesTheRoleButNotToAnEmptyOrATakenName()
        {
            GameServer.Player role = null;
            GameHost.EnterWithRole((s, p) =>
            {
                role = p;
                s.World.CreateRole(s.World.Add("other", ""), "Taken");
            });
            Menu();
            Tap("MainScene(Clone)/TopLeft/CropsBtn");
            Tap("MercenaryInfoPanel(Clone)/ReheadBtn");
            Assert.Equal("Oldhand", Label("MercenaryInfoPanel(Clone)/MerName").text);

            // The hero icon that the start hero unlocks: a first tap unlocks it, a second makes it the role's.
            const string icon = "ReheadIconPanel(Clone)/AllIcons/GridLayer/HeadIconItem(Clone)0/HeadIconItemSlot2";
            Assert.True(GameHost.Frames(() => GameObject.Find("ReheadIconPanel(Clone)/BackBtn") != null
                && UIEventListener.Get(GameObject.Find("ReheadIconPanel(Clone)/BackBtn")).onClick != null));
            GameHost.Frames(() => false, 1);
            GameHost.Tap("ReheadIconPanel(Clone)/Tabs/Hero");
            Assert.True(GameHost.Frames(() => GameObject.Find(icon) != null));
            GameHost.Tap(icon);
            Assert.True(GameHost.Frames(() => Singleton<DataCenter>.Ins.m_lstActiveHeadIconlist.Contains(3), 3000));
            GameHost.Tap(icon);
            Assert.True(GameHost.Frames(() => Singleton<DataCenter>.Ins.m_PlayerData.headIconID == 3, 3000));
            Assert.Equal(3, role.Role.avatar);
            Assert.Contains(3, role.Avatars.avatar_list);
            Tap("ReheadIconPanel(Clone)/BackBtn");

            Tap("MercenaryInfoPanel(Clone)/RenameBtn");
            Tap("ChangeRoleNamePanel(Clone)/ChangeNameBtn");
            Assert.Equal(new[] { "Enter a name." }, CoreJobs.Boxes());
            CoreJobs.TapBox(1);

            foreach (string name in new[] { "Taken", "Newname" })
            {
                GameObject.Find("ChangeRoleNamePanel(Clone)/NewName").GetComponent<UIInput>().text = name;
                GameHost.Tap("ChangeRoleNamePanel(Clone)/ChangeNameBtn");
                Assert.True(GameHost.Frames(() => CoreJobs.Boxes().SequenceEqual(new[] { "Rename the role to " + name + "?" })));
                CoreJobs.TapBox(1);
                if (name == "Taken")
                {
                    Assert.True(GameHost.Frames(() => CoreJobs.Boxes().SequenceEqual(new[] { "That name is taken." }), 3000));
                    CoreJobs.TapBox(1);
                }
            }
            Assert.True(GameHost.Frames(() => GameHost.InState(GameState.LOGIN_STATE), 3000));
            Assert.Equal("Newname", role.Role.rolename);
        }

        /// <summary>
        /// Mine and gold digging: a copper dig (free once its cooldown is over) finds the mine's ruby and adds its progress, and the next one,
        /// inside the cooldown, costs the 20 gold it shows; gold digging gives gold for tokens.
        /// </summary>
        [Fact]
        public void MineDigFindsItsDropAndGoldDiggingGivesGoldForTokens()
        {
            GameServer.Player role = null;
            Server server = GameHost.EnterWithRole((s, p) =>
            {
                role = p;
                s.World.Pay(p, s.World.TokenTid, 10);
                s.World.Pay(p, s.World.GoldTid, 20);
                // The last free digs long past (the VIP 0 row's cooldowns are 600, 3600 and 86400 seconds).
                p.Mine.gold1time = p.Mine.gold10time = p.Mine.tokentime = (int)System.DateTimeOffset.UtcNow.ToUnixTimeSeconds() - 90000;
            });
            Menu();
            Tap("MainScene(Clone)/Scene/Kuangkeng");
            Assert.True(GameHost.Frames(() => GameObject.Find("AbyssMine(Clone)/Slider/SliderLabel") != null
                && Label("AbyssMine(Clone)/Slider/SliderLabel").text == "0%", 3000));
            Tap("AbyssMine(Clone)/Mines/Copper/Btn");

            Assert.True(GameHost.Frames(() => GameObject.Find("AbyssMine(Clone)/GemLayer/GemItem1/Label") != null, 3000));
            Assert.Equal("1", Label("AbyssMine(Clone)/GemLayer/GemItem1/Label").text);
            Assert.Equal(1, role.Count(3001));
            Assert.Equal(10, role.Mine.element);
            Assert.Equal("1%", Label("AbyssMine(Clone)/Slider/SliderLabel").text);
            Assert.Contains(Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas.Values, i => i._ConfigId == 3001 && i.itemnum == 1);
            Assert.Equal(20, role.Count(server.World.GoldTid));

            // Inside the cooldown the copper mine shows its price and the dig pays it.
            Assert.True(GameObject.Find("AbyssMine(Clone)/Mines/Copper/NotFree").activeSelf);
            Assert.Equal("20", Label("AbyssMine(Clone)/Mines/Copper/NotFree/Label").text);
            Tap("AbyssMine(Clone)/Mines/Copper/Btn");
            Assert.True(GameHost.Frames(() => GameHost.Count(server, Net.NetProtocol.CP_EXTRACT_MINE) == 2, 3000));
            GameHost.Settle(server);
            Assert.Equal(new[] { 0, 2 }, new[] { role.Count(server.World.GoldTid), role.Count(3001) });
            Assert.True(GameHost.Frames(() => Gold == 0, 3000));

            // Gold digging: the day's first try costs 10 tokens for the corps level's 500 gold; the second's 20 is more
            // than the tokens left.
            Tap("MainScene(Clone)/States/Gold/ChargeGoldBtn");
            Assert.True(GameHost.Frames(() => GameObject.Find("DigGoldPanel(Clone)/DigGoldInfo/GoldLabel") != null
                && Label("DigGoldPanel(Clone)/DigGoldInfo/GoldLabel").text == "500", 3000));
            Assert.Equal("10", Label("DigGoldPanel(Clone)/DigGoldInfo/DiamondLabel").text);
            Tap("DigGoldPanel(Clone)/DigGoldBtn");
            GameHost.Sent<Cmd.ItemList_Response>(server, Net.NetProtocol.CP_EXTRACT_DIGGOLD);
            Assert.Equal(new[] { 500, 0, 1 }, new[] { role.Count(server.World.GoldTid), role.Count(server.World.TokenTid), role.Vip.diggoldcount });
            Assert.Equal(500, Gold);
            Assert.Equal("20", Label("DigGoldPanel(Clone)/DigGoldInfo/DiamondLabel").text);
            GameHost.Tap("DigGoldPanel(Clone)/DigGoldBtn");
            GameHost.Settle(server);
            Assert.Equal(1, GameHost.Count(server, Net.NetProtocol.CP_EXTRACT_DIGGOLD));
            Assert.Equal(new[] { "Not enough tokens. Get more?" }, CoreJobs.Boxes());
        }
        static Dictionary<int, ItemData> Bag { get { return Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas; } }

        /// <summary>
        /// Jewels: the furnace (Scene/RongLu) and its hero picker open the blacksmith's panel on the hero's blade, whose
        /// first hole shows its sapphire; the bag's gem tab combines the three rubies into a great ruby for 10 gold (the
        /// tip's button), and the gem dragged from its hole onto the bag is confirmed and comes back into the bag for twice
        /// its sell price; dragged back onto the hole it is mounted again. A gem dragged onto a hole the blade has not is refused.
        /// </summary>
        [Fact]
        public void BlacksmithPanelShowsTheGemAndDragsUnmountAndMountIt()
        {
            GameServer.Player role = null;
            int blade = 0;
            Server server = GameHost.EnterWithRole((s, p) =>
            {
                role = p;
                s.World.Pay(p, s.World.GoldTid, 40);
                s.World.AddItem(p, 3001, 3, 0);
                p.Items.RemoveAll(i => i.herotid != 0);
                ItemData_Response worn = s.World.AddItem(p, 1006, 1, p.Heroes[0].herotid);
                worn.hole_1 = 3002;
                blade = worn.itemidx;
            });
            Menu();
            Tap("MainScene(Clone)/Scene/RongLu");
            const string hero = "HeroItem(Clone)0/HeroItemSlot1";
            Assert.True(GameHost.Frames(() => GameObject.Find(hero) != null, 3000));
            GameHost.Tap(hero);
            const string hole = "BlacksmithRolePanel(Clone)/RightArea/JewelMounting/GemSlotArea/GemSlot1";
            Assert.True(GameHost.Frames(() => GameObject.Find(hole) != null && GameObject.Find(hole).GetComponent<ClickableSlotLogic>().ItemConfigId == 3002, 3000));

            Tap("BlacksmithRolePanel(Clone)/BagPanel/Tabs/Checkbox2");
            GameHost.Frames(() => false, 5);
            GameHost.Tap("BlacksmithRolePanel(Clone)/BagPanel/LayerGrid/BagGrid1/EquipmentArea1/EquipmentSlot1");
            Tap("ItemStaticsInfo(Clone)/GoOff/Panel/FirstBtn");
            GameHost.Sent<Cmd.MakeGem_Request>(server, Net.NetProtocol.CP_MAKEFULL_GEM);
            Assert.Equal(new[] { 0, 1, 30 }, new[] { role.Count(3001), role.Count(3003), role.Count(server.World.GoldTid) });
            Assert.True(GameHost.Frames(() => Bag.ContainsKey(3003) && !Bag.ContainsKey(3001), 3000));
            Assert.Equal(30, Gold);

            // Dragged out of its hole onto the bag and confirmed, the gem comes back for its price.
            const string bag = "BlacksmithRolePanel(Clone)/BagPanel/LayerGrid/BagGrid1/EquipmentArea1/EquipmentSlot";
            GameHost.Drag(hole, bag + "1");
            Tap("PopBoxOnlyMsg(Clone)/Buttons/Button1");
            Assert.True(GameHost.Frames(() => Bag.ContainsKey(3002), 3000));
            Assert.Equal(0, role.Item(blade).hole_1);
            Assert.Equal(1, role.Count(3002));
            Assert.Equal(20, role.Count(server.World.GoldTid));
            Assert.False(GameObject.Find(hole).GetComponent<ClickableSlotLogic>().HasItem());

            // Dragged from the bag onto the hole, it goes back into the blade; onto a hole the blade has not, it is refused.
            System.Func<int, string> slotOf = gem => bag + Enumerable.Range(1, 3).First(i => GameObject.Find(bag + i).GetComponent<ClickableSlotLogic>().ItemId == gem);
            Assert.True(GameHost.Frames(() => GameObject.Find(bag + "2").GetComponent<ClickableSlotLogic>().HasItem(), 300));
            GameHost.Drag(slotOf(3002), hole);
            GameHost.Sent<Cmd.EquipGem_Request>(server, Net.NetProtocol.CP_EQUIP_GEM);
            Assert.Equal(new[] { 3002, -1, 0 }, new[] { role.Item(blade).hole_1, role.Item(blade).hole_2, role.Count(3002) });
            Assert.True(GameHost.Frames(() => !Bag.ContainsKey(3002) && Bag[blade]._hole[0] == 3002, 3000));
            GameHost.Drag(slotOf(3003), hole.Replace("GemSlot1", "GemSlot2"));
            GameHost.Frames(() => false, 30);
            Assert.Contains("This piece has no hole here.", GameObject.Find("MsgPanel/WarningRoot").GetComponentsInChildren<UILabel>().Select(l => l.text));
            Assert.Equal(1, GameHost.Count(server, Net.NetProtocol.CP_EQUIP_GEM));
            Assert.Equal(1, role.Count(3003));
        }

        /// <summary>
        /// Jewels: a ruby dragged onto the blade's full hole with too little gold to take the sapphire out is refused;
        /// once a sword is sold for the gold, the sapphire dragged onto the bag still asks first, and only it comes out.
        /// </summary>
        [Fact]
        public void GemSwapRefusedForGoldLeavesNoSwapPending()
        {
            GameServer.Player role = null;
            int blade = 0;
            Server server = GameHost.EnterWithRole((s, p) =>
            {
                role = p;
                s.World.Pay(p, s.World.GoldTid, 5);
                s.World.AddItem(p, 3001, 1, 0);
                s.World.AddItem(p, 1001, 1, 0);
                p.Items.RemoveAll(i => i.herotid != 0);
                ItemData_Response worn = s.World.AddItem(p, 1006, 1, p.Heroes[0].herotid);
                worn.hole_1 = 3002;
                blade = worn.itemidx;
            });
            Menu();
            Tap("MainScene(Clone)/Scene/RongLu");
            const string hero = "HeroItem(Clone)0/HeroItemSlot1";
            Assert.True(GameHost.Frames(() => GameObject.Find(hero) != null, 3000));
            GameHost.Tap(hero);
            const string hole = "BlacksmithRolePanel(Clone)/RightArea/JewelMounting/GemSlotArea/GemSlot1";
            const string bag = "BlacksmithRolePanel(Clone)/BagPanel/LayerGrid/BagGrid1/EquipmentArea1/EquipmentSlot1";
            Assert.True(GameHost.Frames(() => GameObject.Find(hole) != null && GameObject.Find(hole).GetComponent<ClickableSlotLogic>().ItemConfigId == 3002, 3000));
            Tap("BlacksmithRolePanel(Clone)/BagPanel/Tabs/Checkbox2");
            GameHost.Frames(() => false, 5);
            GameHost.Drag(bag, hole);
            Assert.True(GameHost.Frames(() => CoreJobs.Boxes().SequenceEqual(new[] { "Not enough gold. Get more?" })));
            CoreJobs.TapBox(2);

            Tap("BlacksmithRolePanel(Clone)/BagPanel/Tabs/Checkbox1");
            GameHost.Frames(() => false, 5);
            GameHost.Tap(bag);
            Tap("ItemStaticsInfo(Clone)/GoOff/Panel/SecondBtn");
            Assert.True(GameHost.Frames(() => CoreJobs.Boxes().Length == 1));
            CoreJobs.TapBox(1);
            Assert.True(GameHost.Frames(() => Gold == 15, 3000));

            Tap("BlacksmithRolePanel(Clone)/BagPanel/Tabs/Checkbox2");
            GameHost.Frames(() => false, 5);
            GameHost.Drag(hole, bag);
            Assert.True(GameHost.Frames(() => CoreJobs.Boxes().Length == 1));
            Assert.Equal(0, GameHost.Count(server, Net.NetProtocol.CP_UNEQUIP_GEM));
            CoreJobs.TapBox(1);
            Assert.True(GameHost.Frames(() => Bag.ContainsKey(3002), 3000));
            GameHost.Settle(server);
            Assert.Equal(new[] { 0, 1, 5 }, new[] { role.Item(blade).hole_1, role.Count(3001), role.Count(server.World.GoldTid) });
        }
    }
}
