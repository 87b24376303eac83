using System;
using System.Collections.Generic;
using System.Linq;
using Cmd;
using GameServer;
using Net;
using UnityEngine;
using Xunit;

namespace HeroItem
{
    /// <summary>
    /// Heroes and items (equipment, recruit, roster, growth, skills, line-up and class transfer): a returning role enters the main menu against the server stand-in,
    /// which holds the role, its heroes and the bag (CP_GET_HEROS, CP_GET_TEAM, CP_LOAD_ITEM), and the player taps each
    /// job's panel open from the menu; the stand-in answers from the role's state.
    /// </summary>
    public static class HeroItemHost
    {
        public const int Hero = 100100001;
        public const int Hero2 = 100100002;
        public const int Gold = 120600001;

        public const string RoleButton = "MainScene(Clone)/RightTopMenu/HorizontalMoveContent/GridLayer/menuItem1/ItemBtn";

        /// <summary>
        /// A returning role (with what <paramref name="setup"/> adds on the server) at the main menu, its scene loaded and
        /// its heroes in: where the player's taps start.
        /// </summary>
        public static Server EnterMenu(Action<Server, Player> setup)
        {
            Server server = GameHost.EnterWithRole(setup);
            Assert.True(GameHost.Frames(() => Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mainscene != null
                && Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas.Count == server.World.Players.Values.First(p => p.Role != null).Heroes.Count, 3000));
            return server;
        }

        /// <summary>The menu's hero button, then the first hero of the roster: the hero panel on its attribute tab.</summary>
        public static void OpenFirstHero()
        {
            GameHost.Tap(RoleButton);
            Assert.True(GameHost.Frames(() => GameObject.Find("HeroItem(Clone)0/HeroItemSlot1") != null));
            GameHost.Tap("HeroItem(Clone)0/HeroItemSlot1");
            Assert.True(GameHost.Frames(() => GameObject.Find("RolePanel(Clone)/RightArea/HeroAttributeInfoPanelNew(Clone)") != null));
        }

        public static Dictionary<int, ItemData> Bag { get { return Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas; } }
    }

    /// <summary>Roster: the menu's hero button opens the roster; a hero in it opens the hero panel with its attributes.</summary>
    [Collection("Engine")]
    public class HeroRosterTests
    {
        [Fact]
        public void RosterListsTheHeroesOwnedAndTheHeroPanelShowsEachOnesLevel()
        {
            HeroItemHost.EnterMenu((s, p) => s.World.AddHero(p, HeroItemHost.Hero2).herolv = 3);
            GameHost.Tap(HeroItemHost.RoleButton);
            Assert.True(GameHost.Frames(() => GameObject.Find("HeroShopOnePanel(Clone)/HerosPanel/GridLayer/HeroItem(Clone)0/HeroItemSlot2") != null));
            GameHost.Frames(() => false, 5);
            // The higher level first.
            Assert.Equal("3", GameObject.Find("HeroItem(Clone)0/HeroItemSlot1/Degree").GetComponent<UILabel>().text);
            GameHost.Tap("HeroItem(Clone)0/HeroItemSlot1");
            Assert.True(GameHost.Frames(() => GameObject.Find("RolePanel(Clone)/RightArea/HeroAttributeInfoPanelNew(Clone)") != null));
            GameHost.Frames(() => false, 5);
            Func<string> level = () => GameObject.Find("RolePanel(Clone)/LeftArea/RoleInfo/HeroLv").GetComponent<UILabel>().text;
            Assert.Equal("3", level());
            GameHost.Tap("RolePanel(Clone)/BtnRight");
            Assert.Equal("1", level());
        }
    }

    /// <summary>
    /// Equipment: a stone bought in the store's consumables tab (a new role has none), then the hero panel's strengthen
    /// tab raises the worn weapon one level for it and gold, up to the hero's level.
    /// </summary>
    [Collection("Engine")]
    public class EquipStrengthenTests
    {
        [Fact]
        public void StoneBoughtInTheStoreStrengthensTheWornWeaponOnceAndNotPastTheHerosLevel()
        {
            GameServer.Player player = null;
            Server server = HeroItemHost.EnterMenu((s, p) =>
            {
                player = p;
                p.Items.Single(i => i.templateidx == HeroItemHost.Gold).itemnum = 100;
            });
            GameHost.Tap("MainScene(Clone)/Store/Offset/StoreBtn");
            Assert.True(GameHost.Frames(() => GameObject.Find("StorePanel(Clone)/ItemTypeCheckGroup/Consume") != null));
            GameHost.Tap("StorePanel(Clone)/ItemTypeCheckGroup/Consume");
            GameHost.Frames(() => false, 5);
            GameHost.Tap("StorePanel(Clone)/Scroll/RootActorView/StoreItemArea(Clone)/ItemColumn1/BuyBtn");
            Assert.True(GameHost.Frames(() => GameObject.Find("BuyAndSellBoxSecondConfirm(Clone)/ConfirmBtn") != null));
            GameHost.Frames(() => false, 2);
            GameHost.Tap("BuyAndSellBoxSecondConfirm(Clone)/ConfirmBtn");
            GameHost.Sent<StoreItem_Request>(server, NetProtocol.CP_BUY_ITEM);
            Assert.Equal(new[] { 1, 90 }, new[] { player.Owned(GameServer.Heroes.StrengthenStone), player.Owned(HeroItemHost.Gold) });
            GameHost.Tap("StorePanel(Clone)/BackBtn");
            HeroItemHost.OpenFirstHero();
            GameHost.Tap("RolePanel(Clone)/NormalLayer/Tabs/EquipStrengthen");
            const string panel = "RolePanel(Clone)/RightArea/EquipStrengthenSubPanel(Clone)/Upgrade/";
            Assert.True(GameHost.Frames(() => GameObject.Find(panel + "EquipLevel") != null));
            GameHost.Frames(() => false, 5);
            Assert.EndsWith("+0[-]", GameObject.Find(panel + "EquipLevel").GetComponent<UILabel>().text);

            // With a strengthen row for the sword's level 1, its attack (20) grows by Reinforcement's 10% at once.
            EquitStrengthenConfig row = new EquitStrengthenConfig();
            row.ID = 420100001;
            Singleton<ConfigMG>.Ins.m_EquitStrengthenTable.GetConfig().Add(row.ID, row);
            GameHost.Tap(panel + "UpgradeBtn");
            GameHost.Sent<ItemIdx_Request>(server, NetProtocol.CP_INTENSIFY_ITEM);
            Singleton<ConfigMG>.Ins.m_EquitStrengthenTable.GetConfig().Remove(row.ID);
            Assert.Equal(1, player.Items.Single(i => i.templateidx == 1001).level);
            Assert.Equal(22, HeroItemHost.Bag[player.Items.Single(i => i.templateidx == 1001).itemidx].m_Attribute._PropertiesChangeByValue[3]);
            Assert.Equal(new[] { 0, 88 }, new[] { player.Owned(GameServer.Heroes.StrengthenStone), player.Owned(HeroItemHost.Gold) });
            Assert.EndsWith("+1[-]", GameObject.Find(panel + "EquipLevel").GetComponent<UILabel>().text);
            Assert.Equal(88, Singleton<GlobalMG>.Ins.m_PlayDataController.GetCurrencyNum(ResourceType.GOLD));

            // At the hero's level (1) the tab refuses before anything is sent.
            GameHost.Tap(panel + "UpgradeBtn");
            GameHost.Settle(server);
            Assert.Equal(1, GameHost.Count(server, NetProtocol.CP_INTENSIFY_ITEM));
        }
    }

    /// <summary>
    /// Recruit: the hero shop (the menu's adventure entry) offers the hero whose unlock event (corps level 2) is met
    /// for its price, and refuses it while the price is not held; the roster hires a hero for its fragments, once, and
    /// shows HireHeroSuccess.
    /// </summary>
    [Collection("Engine")]
    public class HeroShopTests
    {
        /// <summary>The menu's hero shop, its Mage's entry tapped until its hire button shows; gives the entry's path.</summary>
        static string OpenMage()
        {
            GameHost.Tap("MainScene(Clone)/Scene/BenefitActivity");
            Assert.True(GameHost.Frames(() => GameObject.Find("HeroShopPanel(Clone)/HeroTable/GridLayer/HeroImageItem(Clone)1") != null));
            GameHost.Frames(() => false, 5);
            GameHost.Tap("HeroShopPanel(Clone)/HeroTable/GridLayer/HeroImageItem(Clone)1");
            const string info = "HeroShopPanel(Clone)/RootActorView/HeroInfoItem(Clone)/";
            Assert.True(GameHost.Frames(() => GameObject.Find(info + "HireButton") != null));
            return info;
        }

        [Fact]
        public void ShopOffersTheUnlockedHeroAndItsFragmentsHireItOnce()
        {
            GameServer.Player player = null;
            Server server = HeroItemHost.EnterMenu((s, p) =>
            {
                player = p;
                p.Role.mclevel = 2;
                s.World.AddItem(p, 4001, 5, 0);
                s.World.AddItem(p, 4002, 12, 0);
            });
            // The corps level meets the Mage's unlock event as the menu loads: its pop-up names it, the unlock kept on the server.
            Assert.True(GameHost.Frames(() => GameObject.Find("HeroUnlockPopBox(Clone)/Name") != null));
            Assert.Equal("Mage", GameObject.Find("HeroUnlockPopBox(Clone)/Name").GetComponent<UILabel>().text);
            Assert.Equal("2", player.HeroLock.herolock);
            string info = OpenMage();
            Assert.Equal("10([B22222]5[-])", GameObject.Find(info + "NeedItemNum").GetComponent<UILabel>().text);
            GameHost.Tap(info + "HireButton");
            Assert.True(GameHost.Frames(() => CoreJobs.Boxes().SequenceEqual(new[] { "Not enough Knight Soul." })));
            CoreJobs.TapBox(1);
            Assert.Equal(0, GameHost.Count(server, NetProtocol.CP_HIRE_HERO));
            GameHost.Tap("HeroShopPanel(Clone)/BackBtn");

            GameHost.Tap(HeroItemHost.RoleButton);
            // A hero whose fragments are enough comes first.
            Assert.True(GameHost.Frames(() => GameObject.Find("HeroItem(Clone)0/HeroItemSlot2") != null));
            GameHost.Frames(() => false, 5);
            GameHost.Tap("HeroItem(Clone)0/HeroItemSlot1");
            Assert.Equal(4002, GameHost.Sent<CreateHero_Request>(server, NetProtocol.CP_HIREHERO_FRAG).templateidx);
            Assert.NotNull(player.FindHero(HeroItemHost.Hero2));
            Assert.Equal(2, player.Owned(4002));
            Assert.True(GameHost.Frames(() => GameObject.Find("HireHeroSuccess(Clone)") != null));
            Assert.True(Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas.ContainsKey(HeroItemHost.Hero2));
            Assert.Equal(2, HeroItemHost.Bag.Values.Single(i => i._ConfigId == 4002).itemnum);
        }

        [Fact]
        public void ShopHiresTheUnlockedHeroWhosePriceIsHeld()
        {
            GameServer.Player player = null;
            Server server = HeroItemHost.EnterMenu((s, p) =>
            {
                player = p;
                p.Role.mclevel = 2;
                s.World.AddItem(p, 4001, 10, 0);
            });
            Assert.True(GameHost.Frames(() => player.HeroLock.herolock == "2"));
            string info = OpenMage();
            Assert.Equal("10([098C2B]10[-])", GameObject.Find(info + "NeedItemNum").GetComponent<UILabel>().text);
            GameHost.Tap(info + "HireButton");
            Assert.True(GameHost.Frames(() => CoreJobs.Boxes().SequenceEqual(new[] { "Hire this hero?" })));
            CoreJobs.TapBox(1);
            Assert.Equal(2, GameHost.Sent<CreateHero_Request>(server, NetProtocol.CP_HIRE_HERO).templateidx);
            Assert.NotNull(player.FindHero(HeroItemHost.Hero2));
            Assert.Equal(0, player.Owned(4001));
            Assert.True(GameHost.Frames(() => GameObject.Find("HireHeroSuccess(Clone)") != null));
            Assert.True(Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas.ContainsKey(HeroItemHost.Hero2));
        }
    }

    /// <summary>
    /// Skills: the hero panel's skill tab raises a talent a level for gold, not past the hero's level; the final skills
    /// panel teaches and wears a final skill for gold, not past what the gold pays.
    /// </summary>
    [Collection("Engine")]
    public class HeroSkillTests
    {
        [Fact]
        public void SkillTabRaisesTheFirstTalentAndFinalSkillsPanelTeachesOneForGold()
        {
            GameServer.Player player = null;
            Server server = HeroItemHost.EnterMenu((s, p) =>
            {
                player = p;
                p.Items.Single(i => i.templateidx == HeroItemHost.Gold).itemnum = 200;
                p.Heroes[0].herolv = 2;
            });
            HeroItemHost.OpenFirstHero();
            GameHost.Tap("RolePanel(Clone)/NormalLayer/Tabs/RoleSkill");
            const string tab = "RolePanel(Clone)/RightArea/RoleSkill(Clone)/";
            Func<string> level = () => GameObject.Find(tab + "Tree/SkillSubTrees/SubTree1/TalentSkillBtn/Level").GetComponent<UILabel>().text;
            Assert.True(GameHost.Frames(() => GameObject.Find(tab + "Infor/UpgradeBtn") != null));
            GameHost.Frames(() => false, 5);
            Assert.Equal("Lv1", level());

            GameHost.Tap(tab + "Infor/UpgradeBtn");
            HeroTalentUp_Request sent = GameHost.Sent<HeroTalentUp_Request>(server, NetProtocol.CP_UPDATE_TALENT);
            // The quality opened the talent at level 1; it costs 100 + 1 * 10 gold to raise.
            Assert.Equal(new[] { 1, 1, 2 }, new[] { sent.tid, player.Heroes[0].tid_1, player.Heroes[0].lev_1 });
            Assert.Equal(90, player.Owned(HeroItemHost.Gold));
            Assert.Equal("Lv2", level());
            // The talent's attribute rises a point a level, and the upgrade's effect plays on the skill's icon.
            Assert.Equal(new[] { "2", "3" }, new[] { "CurrValue", "NextValue" }.Select(v => GameObject.Find(tab + "Infor/TalentInfor/" + v).GetComponent<UILabel>().text));
            Assert.NotNull(GameObject.Find(tab + "Infor/SkillNode/SkillUp(Clone)"));

            GameHost.Tap(tab + "Infor/UpgradeBtn");
            GameHost.Settle(server);
            Assert.Equal(1, GameHost.Count(server, NetProtocol.CP_UPDATE_TALENT));

            // The top-right menu's final skills: the skill learned for 50 gold and worn; its next level's 100 is refused.
            GameHost.Tap("RolePanel(Clone)/Backbtn");
            GameHost.Tap("MainScene(Clone)/RightTopMenu/HorizontalMoveContent/GridLayer/menuItem8/ItemBtn");
            const string panel = "FinalSkillPanel(Clone)/";
            Func<string> skill = () => GameObject.Find(panel + "Skills/Skill1/Level").GetComponent<UILabel>().text;
            Assert.True(GameHost.Frames(() => GameObject.Find(panel + "Skills/Skill1/Level") != null && GameHost.Count(server, NetProtocol.CP_LOAD_REALSKILL) > 0));
            GameHost.Settle(server);
            Assert.Equal("0/2", skill());
            GameHost.Tap(panel + "Info/LevelUp/LvUpSkillBtn");
            GameHost.Sent<TemplateIdx_Request>(server, NetProtocol.CP_UPGRATE_REALSKILL);
            Assert.Equal(new[] { 1, 40 }, new[] { player.RealSkills.list.Single().skill_lv, player.Owned(HeroItemHost.Gold) });
            Assert.Equal("1/2", skill());
            GameHost.Tap(panel + "Info/EquipSkillBtn");
            GameHost.Sent<TemplateIdx_Request>(server, NetProtocol.CP_EQUIPMENT_REALSKILL);
            Assert.Equal(140900001, player.Role.skillidx);
            Assert.Equal(140900001, Singleton<DataCenter>.Ins.m_PlayerData.finalSkillId);
            GameHost.Tap(panel + "Info/LevelUp/LvUpSkillBtn");
            GameHost.Settle(server);
            Assert.Equal(1, GameHost.Count(server, NetProtocol.CP_UPGRATE_REALSKILL));
            Assert.Equal(new[] { "Not enough gold. Get more?" }, CoreJobs.Boxes());
        }

        [Fact]
        public void SkillTabsAutoUpgradeIsStoppedByItsButtonOnceTheFirstLevelCame()
        {
            GameServer.Player player = null;
            Server server = HeroItemHost.EnterMenu((s, p) =>
            {
                player = p;
                p.Items.Single(i => i.templateidx == HeroItemHost.Gold).itemnum = 1000;
                p.Heroes[0].herolv = 5;
            });
            HeroItemHost.OpenFirstHero();
            GameHost.Tap("RolePanel(Clone)/NormalLayer/Tabs/RoleSkill");
            const string tab = "RolePanel(Clone)/RightArea/RoleSkill(Clone)/";
            Assert.True(GameHost.Frames(() => GameObject.Find(tab + "Infor/AutoUpgradeBtn") != null));
            GameHost.Frames(() => false, 5);

            // The auto upgrade raises the talent a level at once; the button, now Stop, is free again with the reply and
            // stops it before the timer's next second.
            GameHost.Tap(tab + "Infor/AutoUpgradeBtn");
            Assert.True(GameHost.Frames(() => GameObject.Find(tab + "Infor/AutoUpgradeBtn").GetComponent<UIButton>().isEnabled));
            Assert.Equal("Stop", GameObject.Find(tab + "Infor/AutoUpgradeBtn/Label").GetComponent<UILabel>().text);
            GameHost.Tap(tab + "Infor/AutoUpgradeBtn");
            GameHost.Frames(() => false, 120);
            GameHost.Settle(server);
            Assert.Equal(new[] { 1, 2 }, new[] { GameHost.Count(server, NetProtocol.CP_UPDATE_TALENT), player.Heroes[0].lev_1 });
            Assert.Equal("Auto upgrade", GameObject.Find(tab + "Infor/AutoUpgradeBtn/Label").GetComponent<UILabel>().text);
        }
    }

    /// <summary>Line-up: EditRoleQueue's heroes go in and out of the line-up, which the server keeps; the last one stays.</summary>
    [Collection("Engine")]
    public class TeamTests
    {
        [Fact]
        public void HeroTappedInIsSavedAndTheLastHeroCannotBeTakenOut()
        {
            GameServer.Player player = null;
            Server server = HeroItemHost.EnterMenu((s, p) => { player = p; s.World.AddHero(p, HeroItemHost.Hero2); });
            // The line-up before a story level: the level select, the level's panel and its enter button.
            GameHost.Tap("MainScene(Clone)/Scene/Wujinzhita");
            Assert.True(GameHost.Frames(() => GameObject.Find("LevelPanel(Clone)/LevelFloorNode/130100001(Clone)/LevelGrid/Node1") != null));
            GameHost.Frames(() => false, 5);
            GameHost.Tap("LevelPanel(Clone)/LevelFloorNode/130100001(Clone)/LevelGrid/Node1");
            Assert.True(GameHost.Frames(() => GameObject.Find("LevelInforPanel(Clone)/BtnLevelEnter") != null));
            GameHost.Frames(() => false, 5);
            GameHost.Tap("LevelInforPanel(Clone)/BtnLevelEnter");
            Assert.True(GameHost.Frames(() => GameObject.Find("EditRoleQueue(Clone)/HasHeroPanel/GridLayer/HeroAvatarsItem(Clone)0/HeroAvatarSlot2") != null));
            GameHost.Frames(() => false, 5);
            Func<int, GameObject> seat = i => GameObject.Find("EditRoleQueue(Clone)/OutFight").transform.FindChild("HeroAvatarSlot" + i).gameObject;
            Assert.False(seat(2).activeSelf);
            GameHost.Tap("HeroAvatarsItem(Clone)0/HeroAvatarSlot2");
            GameHost.Sent<Team_Response>(server, NetProtocol.CP_SET_TEAM);
            Assert.Equal(new[] { HeroItemHost.Hero, HeroItemHost.Hero2 }, new[] { player.Teams[TeamType.CT_MAIN].sit_1, player.Teams[TeamType.CT_MAIN].sit_2 });
            Assert.True(seat(2).activeSelf);
            Assert.Equal(HeroItemHost.Hero2, Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mOutFightTeam.sit2_heroID);

            // Out again from its seat, then the one left is kept: nothing more is sent.
            GameHost.Tap("EditRoleQueue(Clone)/OutFight/HeroAvatarSlot2");
            GameHost.Settle(server);
            Assert.Equal(0, player.Teams[TeamType.CT_MAIN].sit_2);
            int sent = GameHost.Count(server, NetProtocol.CP_SET_TEAM);
            GameHost.Tap("EditRoleQueue(Clone)/OutFight/HeroAvatarSlot1");
            GameHost.Settle(server);
            Assert.Equal(sent, GameHost.Count(server, NetProtocol.CP_SET_TEAM));
            Assert.Equal(HeroItemHost.Hero, player.Teams[TeamType.CT_MAIN].sit_1);

            // In again, the two heroes start the level's fight: the second one's actor and head load without a fault.
            GameHost.Frames(() => false, 30);
            GameHost.Tap("HeroAvatarsItem(Clone)0/HeroAvatarSlot2");
            GameHost.Sent<Team_Response>(server, NetProtocol.CP_SET_TEAM);
            List<string> faults = new List<string>();
            Action<string, string, LogType> onLog = (m, st, t) => { if (t == LogType.Exception || m.StartsWith("Failed Load")) faults.Add(m); };
            Debug.logged += onLog;
            GameHost.Tap("EditRoleQueue(Clone)/StartBtn");
            Assert.True(GameHost.Frames(() => GameHost.InState(GameState.LEVEL_STATE)));
            GameHost.Frames(() => false, 150);
            Debug.logged -= onLog;
            Assert.Empty(faults);
        }
    }

    /// <summary>Growth: the hero panel's star tab gives the hero its next star for the fragments it takes, not before the level it needs.</summary>
    [Collection("Engine")]
    public class HeroGrowthTests
    {
        [Fact]
        public void StarTabGivesTheNextStarForFragmentsAndNotBelowItsLevel()
        {
            GameServer.Player player = null;
            Server server = HeroItemHost.EnterMenu((s, p) =>
            {
                player = p;
                s.World.AddItem(p, 4001, 7, 0);
            });
            HeroItemHost.OpenFirstHero();
            GameHost.Tap("RolePanel(Clone)/NormalLayer/Tabs/RoleUpStar");
            const string tab = "RolePanel(Clone)/NormalLayer/RoleEvolvePanel(Clone)/NotMax/";
            Assert.True(GameHost.Frames(() => GameObject.Find(tab + "EvolveBtn") != null));
            GameHost.Frames(() => false, 5);
            Func<string> star = () => GameObject.Find(tab + "Before/Star").GetComponent<UILabel>().text;
            // Star 0 shows as a full ten (RoleEvolveItemLogic).
            Assert.Equal("10", star());

            GameHost.Tap(tab + "EvolveBtn");
            GameHost.Sent<HeroAdvance_Request>(server, NetProtocol.CP_HERO_ADVANCE);
            Assert.Equal(new[] { 1, 2 }, new[] { player.Heroes[0].advlv, player.Owned(4001) });
            Assert.True(GameHost.Frames(() => GameObject.Find("RoleEvolveSuccessPanel(Clone)") != null));
            GameHost.Tap("RoleEvolveSuccessPanel(Clone)");
            Assert.Equal("1", star());
            // The hero panel beside it shows the hero at its new star: the next one's ten fragments.
            Assert.StartsWith("10", GameObject.Find("RolePanel(Clone)/LeftArea/RoleInfo/StarUpBtn/UpStarExp").GetComponent<UILabel>().text);

            // The second star needs level 10: refused before anything is sent.
            GameHost.Tap(tab + "EvolveBtn");
            GameHost.Settle(server);
            Assert.Equal(1, GameHost.Count(server, NetProtocol.CP_HERO_ADVANCE));
        }
    }

    /// <summary>
    /// Growth: the hero panel's experience button opens the potions; a hero tapped with none chosen is asked for one,
    /// with the potion chosen it rises a level (the stand-in raises it too); the quality tab then advances it for ore, the
    /// ore it lacks made of shards in the combine panel that the lacking ore opens (the bag's).
    /// </summary>
    [Collection("Engine")]
    public class HeroExpQualityTests
    {
        [Fact]
        public void PotionRaisesTheTappedHeroAndTheQualityTabAdvancesIt()
        {
            GameServer.Player player = null;
            Server server = HeroItemHost.EnterMenu((s, p) =>
            {
                player = p;
                p.Role.mclevel = 10;
                p.Heroes[0].herolv = 9;
                p.Heroes[0].exptub = 900;
                s.World.AddItem(p, 120604005, 2, 0);
                s.World.AddItem(p, 2001, 2, 0);
                s.World.AddItem(p, 2002, 9, 0);
                p.Items.Single(i => i.templateidx == HeroItemHost.Gold).itemnum = 30;
            });
            HeroItemHost.OpenFirstHero();
            GameHost.Tap("RolePanel(Clone)/LeftArea/RoleInfo/AddHeroExpBtn");
            const string hero = "HeroExpPanel(Clone)/HerosPanel/GridLayer/HeroExpItem(Clone)0/HeroItemSlot1";
            Assert.True(GameHost.Frames(() => GameObject.Find(hero + "/ExpBar/num") != null));
            GameHost.Frames(() => false, 5);
            Assert.Equal("900/1000", GameObject.Find(hero + "/ExpBar/num").GetComponent<UILabel>().text);
            GameHost.Tap(hero);
            Assert.Equal(new[] { "Choose a potion first." }, CoreJobs.Boxes());
            CoreJobs.TapBox(1);

            GameHost.Tap("HeroExpPanel(Clone)/Drugs/Small");
            GameHost.Tap(hero);
            ConsumeItem_Request sent = GameHost.Sent<ConsumeItem_Request>(server, NetProtocol.CP_CONSUME_ITEM);
            Assert.Equal(new[] { 120604005, HeroItemHost.Hero }, new[] { sent.itemidx, sent.heroid });
            // 150 experience: level 9 takes the 100 it lacks of its 1000, 50 stay towards level 10.
            Assert.Equal(new[] { 10, 50, 1 }, new[] { player.Heroes[0].herolv, player.Heroes[0].exptub, player.Owned(120604005) });
            Assert.True(GameHost.Frames(() => GameObject.Find(hero + "/Degree").GetComponent<UILabel>().text == "10", 300));
            Assert.Equal("1", GameObject.Find("HeroExpPanel(Clone)/Drugs/Small/Num").GetComponent<UILabel>().text);
            GameHost.Tap("HeroExpPanel(Clone)/BackBtn");

            GameHost.Tap("RolePanel(Clone)/NormalLayer/Tabs/RoleEvolve");
            const string tab = "RolePanel(Clone)/RightArea/HeroQualityNewPanel(Clone)/Advance/";
            Assert.True(GameHost.Frames(() => GameObject.Find(tab + "DevourBtn") != null));
            GameHost.Frames(() => false, 5);
            Assert.Equal("5[ff0000](2)[-]", GameObject.Find(tab + "Items/Item1/Num").GetComponent<UILabel>().text);
            // The ore lacking: its recipe's panel makes the three more of nine shards and 30 gold.
            GameHost.Tap(tab + "Items/Item1");
            Assert.True(GameHost.Frames(() => GameObject.Find("CombinePanel(Clone)/CombineAllBtn") != null));
            GameHost.Frames(() => false, 2);
            Assert.Equal("3[50b73d](9)[-]", GameObject.Find("CombinePanel(Clone)/Items/Item1/Num").GetComponent<UILabel>().text);
            GameHost.Tap("CombinePanel(Clone)/CombineAllBtn");
            Assert.True(GameHost.Sent<ItemCombine_Request>(server, NetProtocol.CP_ITEM_COMBINE).combine_all);
            Assert.Equal(new[] { 5, 0, 0 }, new[] { player.Owned(2001), player.Owned(2002), player.Owned(HeroItemHost.Gold) });
            Assert.Equal("3[ff0000](0)[-]", GameObject.Find("CombinePanel(Clone)/Items/Item1/Num").GetComponent<UILabel>().text);
            GameHost.Tap("CombinePanel(Clone)/CloseBtn");
            Assert.True(GameHost.Frames(() => GameObject.Find(tab + "Items/Item1/Num").GetComponent<UILabel>().text == "5[50b73d](5)[-]", 60));
            GameHost.Tap(tab + "DevourBtn");
            GameHost.Sent<HeroQualAdv_Request>(server, NetProtocol.CP_HERO_QUALADV);
            Assert.Equal(new[] { 2, 0 }, new[] { player.Heroes[0].quality, player.Owned(2001) });
            Assert.True(GameHost.Frames(() => GameObject.Find("UpQualityPanel(Clone)") != null));
            Assert.Equal(2, Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[HeroItemHost.Hero].GetQuality());
        }
    }

    /// <summary>Class transfer: a hero at its top level changes class for its class book (CP_HERO_CHANGE), keeping its seat.</summary>
    [Collection("Engine")]
    public class TransferTests
    {
        [Fact]
        public void TopLevelHeroChangesClassForItsBook()
        {
            GameServer.Player player = null;
            Server server = HeroItemHost.EnterMenu((s, p) =>
            {
                player = p;
                s.World.AddHero(p, HeroItemHost.Hero2).herolv = 60;
                s.World.AddItem(p, 6101, 1, 0);
            });
            // The entry the hero storage's transfer button calls.
            Singleton<GlobalMG>.Ins.m_MainScene.OnTransferBtnClicked();
            Assert.True(GameHost.Frames(() => GameObject.Find("TransferRoleSelectPanel(Clone)/RightPanel/Continue") != null));
            GameHost.Frames(() => false, 5);
            // Only the hero at its top level (60) is listed.
            Assert.Equal("Lv60", GameObject.Find("TransferRoleSelectPanel(Clone)/Scroll/StoreItemNode/TransferRoleItem(Clone)/LevelLabel").GetComponent<UILabel>().text);
            GameHost.Tap("TransferRoleSelectPanel(Clone)/RightPanel/Continue");
            const string detail = "TransferDetailPanel(Clone)/";
            Assert.True(GameHost.Frames(() => GameObject.Find(detail + "LeftPanel/Worrior") != null
                && GameObject.Find(detail + "LeftPanel/Worrior").transform.childCount > 1));
            Transform role = GameObject.Find(detail + "LeftPanel/Worrior").transform;
            GameHost.Tap(detail + "LeftPanel/Worrior/" + role.GetChild(role.childCount - 1).name);
            Assert.True(GameHost.Frames(() => GameObject.Find(detail + "TransferDescNode/Transfer") != null));
            GameHost.Frames(() => false, 30);
            GameHost.Tap(detail + "TransferDescNode/Transfer");

            Assert.Equal(100100005, GameHost.Sent<HeroChange_Request>(server, NetProtocol.CP_HERO_CHANGE).changeidx);
            Assert.NotNull(player.FindHero(100100005));
            Assert.Equal(0, player.Owned(6101));
            Assert.True(GameHost.Frames(() => TransferDetailLogic.s_RoleData._ConfigId == 100100005, 300));
        }
    }

    /// <summary>Equipment, wear: a weapon tapped in the menu's bag goes on the hero whose panel is open, which shows it, the worn one back to the bag.</summary>
    [Collection("Engine")]
    public class EquipWearTests
    {
        [Fact]
        public void BagWeaponGoesOnTheOpenHeroAndTheWornOneComesOff()
        {
            GameServer.Player player = null;
            ItemData_Response spare = null;
            Server server = HeroItemHost.EnterMenu((s, p) => { player = p; spare = s.World.AddItem(p, 1003, 1, 0); });
            // The hero panel first, then the menu's bag beside it.
            HeroItemHost.OpenFirstHero();
            GameHost.Frames(() => false, 30);
            GameHost.Tap("MainScene(Clone)/RightTopMenu/HorizontalMoveContent/GridLayer/menuItem2/ItemBtn");
            Assert.True(GameHost.Frames(() => GameObject.Find("BagPanel1(Clone)/Tabs/Checkbox1") != null));
            GameHost.Frames(() => false, 5);
            // The bag's equipment tab offers to wear what the hero can.
            GameHost.Tap("BagPanel1(Clone)/Tabs/Checkbox1");
            GameHost.Frames(() => false, 5);
            GameHost.Tap("BagPanel1(Clone)/LayerGrid/BagGrid1/EquipmentArea1/EquipmentSlot1");
            Assert.True(GameHost.Frames(() => GameObject.Find("ItemStaticsInfo(Clone)/GoOff/Panel/FirstBtn") != null));
            GameHost.Frames(() => false, 2);
            GameHost.Tap("ItemStaticsInfo(Clone)/GoOff/Panel/FirstBtn");

            WearItem_Request sent = GameHost.Sent<WearItem_Request>(server, NetProtocol.CP_WEAR_EQUIP);
            Assert.Equal(spare.itemidx, sent.onitem);
            Assert.Equal(HeroItemHost.Hero, spare.herotid);
            Assert.Equal(0, player.Items.Single(i => i.templateidx == 1001).herotid);
            // The panel shows the worn piece at once.
            Assert.Equal(spare.itemidx, GameObject.Find("RolePanel(Clone)/LeftArea/RoleInfo/EquipSolt4").GetComponent<EquipItemSolt>().ItemId);
        }
    }

    /// <summary>Equipment, evolve: the hero panel's evolve tab turns the worn sword into the next one for ore and gold, still worn.</summary>
    [Collection("Engine")]
    public class EquipEvolveTests
    {
        [Fact]
        public void EvolveTabTurnsTheWornSwordIntoTheNextForItsCosts()
        {
            GameServer.Player player = null;
            Server server = HeroItemHost.EnterMenu((s, p) =>
            {
                player = p;
                p.Items.Single(i => i.templateidx == 1001).templateidx = 1003;
                s.World.AddItem(p, 2001, 2, 0);
                p.Items.Single(i => i.templateidx == HeroItemHost.Gold).itemnum = 15;
            });
            HeroItemHost.OpenFirstHero();
            GameHost.Tap("RolePanel(Clone)/NormalLayer/Tabs/EquipEvolve");
            const string panel = "RolePanel(Clone)/RightArea/EquipEvolutionPanel(Clone)/Upgrade/";
            Assert.True(GameHost.Frames(() => GameObject.Find(panel + "EvolutionBtn") != null));
            GameHost.Frames(() => false, 5);
            Assert.Equal("2([098C2B]2[-])", GameObject.Find(panel + "StoneCost").GetComponent<UILabel>().text);

            GameHost.Tap(panel + "EvolutionBtn");
            GameHost.Sent<EquipEvolve_Request>(server, NetProtocol.CP_EVOLVE_ITEM);
            ItemData_Response sword = player.Items.Single(i => i.herotid == HeroItemHost.Hero);
            Assert.Equal(new[] { 1004, 0, 5 }, new[] { sword.templateidx, player.Owned(2001), player.Owned(HeroItemHost.Gold) });
            Assert.True(GameHost.Frames(() => GameObject.Find("EvSuccessPanel(Clone)") != null));
            Assert.Equal(1004, HeroItemHost.Bag[sword.itemidx]._ConfigId);
        }
    }

    /// <summary>Equipment, reform: the reform tab rerolls the tapped piece's random attributes for reform stones, not without them.</summary>
    [Collection("Engine")]
    public class EquipReformTests
    {
        [Fact]
        public void ReformTabRerollsTheTappedPiecesAttributesForStones()
        {
            GameServer.Player player = null;
            ItemData_Response sword = null;
            Server server = HeroItemHost.EnterMenu((s, p) =>
            {
                player = p;
                sword = p.Items.Single(i => i.templateidx == 1001);
                sword.templateidx = 1004;
                sword.list.Add(new Eqiup_MagicValue { type = 3, value = 10 });
                sword.list.Add(new Eqiup_MagicValue { type = 5, value = 50 });
                s.World.AddItem(p, GameServer.Heroes.ReformStone, 10, 0);
            });
            HeroItemHost.OpenFirstHero();
            GameHost.Tap("RolePanel(Clone)/NormalLayer/Tabs/EquipReform");
            const string panel = "RolePanel(Clone)/RightArea/EquipReform(Clone)/";
            Assert.True(GameHost.Frames(() => GameObject.Find(panel + "ReformBtn") != null));
            GameHost.Frames(() => false, 5);
            GameHost.Tap("RolePanel(Clone)/LeftArea/RoleInfo/EquipSolt4");
            Func<string> attack = () => GameObject.Find(panel + "EquipInfor/PropertyBtn1/Value").GetComponent<UILabel>().text;
            Assert.Equal("+10", attack());
            Assert.Equal("10", GameObject.Find(panel + "ReformCost").GetComponent<UILabel>().text);

            GameHost.Tap(panel + "ReformBtn");
            GameHost.Sent<EquipWash_Request>(server, NetProtocol.CP_EQUIP_WASH);
            Assert.Equal(0, player.Owned(GameServer.Heroes.ReformStone));
            Assert.InRange(sword.list[0].value, 10, 30);
            Assert.Equal("+" + sword.list[0].value, attack());

            // No stones left: the tab refuses before anything is sent.
            GameHost.Tap(panel + "ReformBtn");
            GameHost.Settle(server);
            Assert.Equal(1, GameHost.Count(server, NetProtocol.CP_EQUIP_WASH));
        }
    }
}
