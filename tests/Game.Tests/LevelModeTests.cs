using System.Collections.Generic;
using System.Linq;
using Cmd;
using GameServer;
using Net;
using UnityEngine;
using Xunit;

/// <summary>
/// The level modes: each mode's manager or logic as its panel or button calls it, the
/// stand-in server's reply, and the state the program keeps; the level start is handed to the level state.
/// One class a job: story levels, arcade, brave maze, expedition, world boss, challenge ladder, coliseum.</summary>
public static class LevelModeTests
{
    const int Hero2 = 100100002;

    /// <summary>The path of a hero in a line-up editor's list of the role's heroes.</summary>
    static string StoredHero(string editor, int heroId)
    {
        Transform rows = GameObject.Find(editor + "HasHeroPanel/GridLayer").transform;
        for (int r = 0; r < rows.childCount; r++)
        {
            foreach (HeroAvatarSlot slot in rows.GetChild(r).GetComponentsInChildren<HeroAvatarSlot>())
            {
                if (slot.heroId == heroId)
                    return editor + "HasHeroPanel/GridLayer/" + rows.GetChild(r).name + "/" + slot.name;
            }
        }
        return null;
    }

    /// <summary>Runs a fight against another role's heroes, tapping the first hero's skill whenever it is ready, until one of
    /// the result panels shows; the expedition's result.</summary>
    internal static COMBATRESULT Fight(params string[] panels)
    {
        const string skill = "RoleControllerUIRoot(Clone)/LeftNode/RoleControllerNode1/SkillNode/SkillBtnRoot/Slot1/SkillBtn";
        Assert.True(GameHost.Frames(() =>
        {
            GameObject button = GameObject.Find(skill);
            if (button != null && button.activeInHierarchy && UIEventListener.Get(button).onClick != null && (button.collider == null || button.collider.enabled))
                GameHost.Tap(skill);
            return System.Array.Exists(panels, p => GameObject.Find(p) != null);
        }, 9000));
        return Singleton<YuanzhengMG>.Ins.currentBattleResult();
    }

    [Collection("Engine")]
    public class StoryLevelTests
    {
        [Fact]
        public void TheLevelSelectShowsTheFloorFromTheServerAndSweepsAPassedLevel()
        {
            Server server = GameHost.EnterWithRole((s, p) =>
            {
                LevelModes.Tower(p, 130000001).appraise = 3;
                LevelModes.Tower(p, 130000002).appraise = 2;
                LevelModes.Tower(p, 130001001).appraise = 3;
            });
            Assert.True(GameHost.Frames(() => GameObject.Find("MainScene(Clone)") != null));
            // The main menu's Wujinzhita opens it: the first floor, its stars (of 27: three levels, three tiers).
            GameHost.TapLive("MainScene(Clone)/Scene/Wujinzhita");
            const string floor = "LevelPanel(Clone)/LevelFloorNode/130100001(Clone)/LevelGrid/";
            Assert.True(GameHost.Frames(() => GameObject.Find(floor + "Node2/Label") != null && GameObject.Find(floor + "Node2/Label").GetComponent<UILabel>().text == "2"));
            Assert.Equal("8/27", GameObject.Find("LevelPanel(Clone)/FloorStar/StarNums").GetComponent<UILabel>().text);
            // Each level of each tier that it offers has the level file that the level's start loads.
            foreach (int id in Singleton<DataCenter>.Ins.m_LevelData.levelInfos.Keys.Where(LevelData.IsStoryLevel))
                Assert.NotNull(Singleton<InputOutputMG>.Ins.LoadLevelXml("Level/Xml/" + id + "/" + id));

            // The elite tier: its third level is locked, a tap opens nothing; the second is open but not passed, no sweep.
            GameHost.TapLive("LevelPanel(Clone)/LevelDifficulty/LevelTypeCheckBox/Elite/CheckboxElite");
            Assert.True(GameHost.Frames(() => GameObject.Find(floor + "Node1").GetComponent<LevelNodeLogic>().CurrentLevelConfigId == 130001001));
            GameHost.Tap(floor + "Node3");
            Assert.Null(GameObject.Find("LevelInforPanel(Clone)"));
            GameHost.Tap(floor + "Node2");
            GameHost.TapLive("LevelInforPanel(Clone)/BtnLevelMopup");
            GameHost.TapLive("LevelInforPanel(Clone)/BackBtn");
            Assert.True(GameHost.Frames(() => GameObject.Find("LevelInforPanel(Clone)") == null));

            // The first is passed: its sweep waits out the progress panel, then takes its energy and a try, and adds the
            // level's experience (10) that its panel shows to the corps and to the main line-up's heroes, which the menu keeps.
            GameServer.Player me = server.World.Players[GameHost.Login.loginInfo.u_id];
            List<Hero_Response> team = LevelModes.TeamHeroes(me, TeamType.TEAM_TYPE_NORMAL);
            int corpsExp = me.Role.mctub, heroExp = team[0].exptub, heroLevel = team[0].herolv;
            GameHost.Tap(floor + "Node1");
            GameHost.TapLive("LevelInforPanel(Clone)/BtnLevelMopup");
            Assert.True(GameHost.Frames(() => Singleton<GlobalMG>.Ins.m_PlayDataController.GetCurrencyNum(ResourceType.ENERGY) == server.World.StartEnergy - 5, 1200));
            Assert.Equal("1/5", GameObject.Find("LevelInforPanel(Clone)/EnterTimes").GetComponent<UILabel>().text);
            Assert.Equal(1, GameHost.Count(server, NetProtocol.CP_TOWER_MOPUP));
            Assert.Equal(1, me.StoryLevels[130001001].passnum);
            Assert.True(GameHost.Frames(() => GameObject.Find("LevelVictoryPanelV2(Clone)/Exp/Value").GetComponent<UILabel>().text == "+10"));
            Assert.Equal(corpsExp + 10, me.Role.mctub);
            Assert.True(team[0].herolv > heroLevel || team[0].exptub == heroExp + 10);
            Assert.True(GameHost.Frames(() => Singleton<DataCenter>.Ins.m_PlayerData._CorpsExp == corpsExp + 10
                && Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[team[0].herotid].exptub == team[0].exptub, 600));
            GameHost.Tap("LevelVictoryPanelV2(Clone)");

            // The floor's star rewards: the first (3 stars, 100 gold to the role's gold) is claimed once, the third (9) stays locked.
            int gold = Singleton<GlobalMG>.Ins.m_PlayDataController.GetCurrencyNum(ResourceType.GOLD);
            GameHost.TapLive("LevelPanel(Clone)/RewardBtn");
            const string rewards = "LevelFloorRewardPanel(Clone)/Scroll/Grid/";
            Assert.True(GameHost.Frames(() => GameObject.Find(rewards + "StarRewardItem3") != null));
            Assert.Equal("8/27", GameObject.Find("LevelFloorRewardPanel(Clone)/StarCount").GetComponent<UILabel>().text);
            Assert.True(GameObject.Find(rewards + "StarRewardItem3/Star").activeSelf);
            GameHost.Tap(rewards + "StarRewardItem1");
            Assert.True(GameHost.Frames(() => GameObject.Find(rewards + "StarRewardItem1").transform.FindChild("HasReward").gameObject.activeSelf));
            Assert.Equal(new List<int> { 1 }, me.TowerStars[130100001]);
            Assert.Equal(gold + 100, Singleton<GlobalMG>.Ins.m_PlayDataController.GetCurrencyNum(ResourceType.GOLD));

            // The floor's last level, first won (as the level's end reports it): the level select tells that the floor
            // is cleared, the last one; a tap closes the notice.
            GameHost.Tap("LevelFloorRewardPanel(Clone)");
            GameHost.TapLive("LevelPanel(Clone)/BtnBack");
            Assert.True(GameHost.Frames(() => GameObject.Find("LevelPanel(Clone)") == null));
            Assert.Null(GameObject.Find("NewLevelFloorUnlockedInformPanel(Clone)"));
            Singleton<DataCenter>.Ins.m_LevelData.OnLevelFinished(130000003, 3);
            GameHost.TapLive("MainScene(Clone)/Scene/Wujinzhita");
            Assert.True(GameHost.Frames(() => GameObject.Find("NewLevelFloorUnlockedInformPanel(Clone)/Child1/Finish") != null));
            Assert.Equal(Localization.instance.Get("Level_end_003"), GameObject.Find("NewLevelFloorUnlockedInformPanel(Clone)/Child1/Finish").GetComponent<UILabel>().text);
            GameHost.Tap("NewLevelFloorUnlockedInformPanel(Clone)");
            Assert.True(GameHost.Frames(() => GameObject.Find("NewLevelFloorUnlockedInformPanel(Clone)") == null));
        }
    }

    [Collection("Engine")]
    public class ArcadeTests
    {
        [Fact]
        public void TheTrialGroundShowsTheCurrentLevelAndAWonLevelOpensTheNext()
        {
            Server server = GameHost.Boot();
            GameServer.Player me = server.World.Players[GameHost.Login.loginInfo.u_id];
            // The main menu's Shilianchang opens it: the first level of ten.
            GameHost.TapLive("MainScene(Clone)/Scene/Shilianchang");
            Assert.True(GameHost.Frames(() => GameObject.Find("ArcadePanel(Clone)/Left/Levels/Grid/ArcadeLevelListNode(Clone)/Level2/Lock") != null
                && GameObject.Find("ArcadePanel(Clone)/Left/Levels/Grid/ArcadeLevelListNode(Clone)/Level2/Lock").activeSelf));
            Assert.Equal(130004001, Singleton<ArcadeMG>.Ins._ArcadeData.templateidx);

            // A sweep of a level never won is refused before it is asked; the fight is entered and goes to the line-up.
            GameHost.TapLive("ArcadePanel(Clone)/Right/WipeOutBtn");
            GameHost.TapLive("ArcadePanel(Clone)/Right/EnterBtn");
            Assert.Equal(1, GameHost.Sent<ProGrd_Request>(server, NetProtocol.CP_ENTER_PROGRD).type);
            Assert.DoesNotContain(server.Received, r => r.Key == NetProtocol.CP_ENTER_PROGRD && Server.Read<ProGrd_Request>(r.Value).type == 2);

            // The line-up's start enters the level, whose fight runs by itself to its end, reported won: its score and
            // drop on the result panel, whose tap goes back to the trial ground, the next level the current one.
            // Its entry loads the whole roster's heroes and skills without a fault, and its end sends only the arcade's result.
            Assert.Empty(GameHost.Thrown(() =>
            {
                GameHost.TapLive("EditRoleQueue(Clone)/StartBtn");
                Assert.True(GameHost.Frames(() => GameHost.InState(GameState.LEVEL_STATE)));
                Assert.True(GameHost.Frames(() => me.Arcade.templateidx == 130004002, 9000));
                Assert.True(GameHost.Frames(() => GameObject.Find("ArcadeResultCalculatePanel(Clone)") != null
                    && GameObject.Find("ArcadeResultCalculatePanel(Clone)").GetComponent<ArcadeResultCalculatePanelLogic>().RewardScoreValue == me.Arcade.score
                    && GameObject.Find("ArcadeResultCalculatePanel(Clone)/Items").transform.childCount == 1, 600));
            }));
            Assert.Equal(0, GameHost.Count(server, NetProtocol.CP_TOWER_RESULT));
            // Its tap counts once the score has counted up and the items are laid out.
            GameHost.Frames(() => false, 30);
            GameHost.Tap("ArcadeResultCalculatePanel(Clone)");
            Assert.True(GameHost.Frames(() => GameObject.Find("ArcadePanel(Clone)/Right/EnterBtn") != null
                && Singleton<ArcadeMG>.Ins._ArcadeData.templateidx == 130004002, 1200));
            // Its highest level is the one won.
            Assert.True(GameHost.Frames(() => GameObject.Find("ArcadePanel(Clone)/Left/Topest").GetComponent<UILabel>().text == "Highest level: 1"));
            GameHost.TapLive("ArcadePanel(Clone)/Right/EnterBtn");
            Assert.True(GameHost.Frames(() => GameHost.Count(server, NetProtocol.CP_ENTER_PROGRD) == 2));
            Assert.Equal(130004002, GameHost.Sent<ProGrd_Request>(server, NetProtocol.CP_ENTER_PROGRD).templateidx);
            Assert.Equal(130004001, me.Arcade.highestidx);
        }

        [Fact]
        public void AfterAResetTheTrialGroundShowsTheHighestLevelReached()
        {
            GameHost.EnterWithRole((s, p) => { p.Arcade.templateidx = 130004001; p.Arcade.highestidx = 130004005; });
            Assert.True(GameHost.Frames(() => GameObject.Find("MainScene(Clone)") != null));
            GameHost.TapLive("MainScene(Clone)/Scene/Shilianchang");
            Assert.True(GameHost.Frames(() => GameObject.Find("ArcadePanel(Clone)/Left/Topest") != null
                && GameObject.Find("ArcadePanel(Clone)/Left/Topest").GetComponent<UILabel>().text != "", 60));
            Assert.Equal("Highest level: 5", GameObject.Find("ArcadePanel(Clone)/Left/Topest").GetComponent<UILabel>().text);
        }
    }

    [Collection("Engine")]
    public class BraveMazeTests
    {
        [Fact]
        public void TheMazesShowTheirTriesAndAMazeOpensItsThreeLevels()
        {
            Server server = GameHost.EnterWithRole((s, p) => LevelModes.Tower(p, 130000001).appraise = 1);
            Assert.True(GameHost.Frames(() => GameObject.Find("MainScene(Clone)") != null));
            // The main menu's BraveMaze opens it: each maze's tries of the day (one, VIP 0).
            GameHost.TapLive("MainScene(Clone)/Scene/BraveMaze");
            Assert.True(GameHost.Frames(() => GameObject.Find("MazePanel(Clone)/Items/MazeItem2/Count") != null
                && GameObject.Find("MazePanel(Clone)/Items/MazeItem2/Count").GetComponent<UILabel>().text == "0/1"));

            // The first maze opens on its three levels, with their energy; the second level's line-up start enters
            // it, which takes the maze's try.
            GameHost.Tap("MazePanel(Clone)/Items/MazeItem1");
            Assert.True(GameHost.Frames(() => GameObject.Find("MazeChildPanel(Clone)/Elite/Maze/LabelEnergy") != null
                && GameObject.Find("MazeChildPanel(Clone)/Elite/Maze/LabelEnergy").GetComponent<UILabel>().text == "1"));
            GameHost.TapLive("MazeChildPanel(Clone)/Elite");
            GameHost.TapLive("EditRoleQueue(Clone)/StartBtn");
            Assert.True(GameHost.Frames(() => GameHost.InState(GameState.LEVEL_STATE)));
            GameServer.Player me = server.World.Players[GameHost.Login.loginInfo.u_id];
            Assert.Equal(1, me.Mazes[130200001].enter);
            Assert.Equal(130007002, me.LevelInPlay);

            // A goblin hunt: the player taps the hero's skill at its goblins until the hunt ends; its result (the level's
            // gold and drop) shows on the hunt's result panel, whose tap goes back to the menu.
            const string skill = "RoleControllerUIRoot(Clone)/LeftNode/RoleControllerNode1/SkillNode/SkillBtnRoot/Slot1/SkillBtn";
            Assert.True(GameHost.Frames(() =>
            {
                if (GameObject.Find(skill) != null && GameObject.Find(skill).GetComponent<UIButton>().isEnabled)
                    GameHost.Tap(skill);
                return GameObject.Find("ArcadeResultCalculatePanel(Clone)/Items") != null
                    && GameObject.Find("ArcadeResultCalculatePanel(Clone)/Items").transform.childCount == 2;
            }, 6000));
            Assert.Equal(2, Singleton<DataCenter>.Ins.m_CombatData.killed);
            Assert.Equal(1, me.StoryLevels[130007002].passnum);
            GameHost.Frames(() => false, 60);
            GameHost.Tap("ArcadeResultCalculatePanel(Clone)");
            Assert.True(GameHost.Frames(() => GameObject.Find("MainScene(Clone)/Scene/BraveMaze") != null, 1200));

            // The maze's one try is used: a tap on it offers a reset, for tokens that a new role lacks (its message).
            List<int> alerts = CoreJobs.ListenAlerts();
            GameHost.TapLive("MainScene(Clone)/Scene/BraveMaze");
            Assert.True(GameHost.Frames(() => GameObject.Find("MazePanel(Clone)/Items/MazeItem1/Count") != null
                && GameObject.Find("MazePanel(Clone)/Items/MazeItem1/Count").GetComponent<UILabel>().text == Localization.instance.Get("level_yongzhemigong_reset")));
            GameHost.Tap("MazePanel(Clone)/Items/MazeItem1");
            Assert.True(GameHost.Frames(() => alerts.Contains(210000020)));
            Assert.Null(GameObject.Find("MazeChildPanel(Clone)"));
        }
    }

    [Collection("Engine")]
    public class ExpeditionTests
    {
        [Fact]
        public void TheExpeditionsNodesAreFoughtAndOpenedInTurnItsResetStartsItOverAndItsShopSells()
        {
            Server server = GameHost.EnterWithRole((s, p) =>
            {
                s.World.AddHero(p, Hero2);
                s.World.Give(p, s.World.TokenTid, 10);
            });
            Assert.True(GameHost.Frames(() => Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mainscene != null));
            GameServer.Player me = server.World.Players[GameHost.Login.loginInfo.u_id];
            // The main menu's Yuanzheng opens it: four nodes, the first open, one reset left (VIP 0).
            GameHost.TapLive("MainScene(Clone)/Scene/Yuanzheng");
            Assert.True(GameHost.Frames(() => GameObject.Find("YuanzhengPanel(Clone)/CombatDetails").GetComponent<UILabel>().text == "1 / 4"));
            Assert.Equal(1, Singleton<DataCenter>.Ins.m_YuanzhengData.leftResetCount);
            const string road = "YuanzhengPanel(Clone)/LevelNode/LevelGrid/";
            // Its rule opens over it, and its back closes it.
            GameHost.TapLive("YuanzhengPanel(Clone)/RulesBtn");
            GameHost.TapLive("YuanzhengRulePanel(Clone)/BackBtn");
            Assert.True(GameHost.Frames(() => GameObject.Find("YuanzhengRulePanel(Clone)") == null));

            // The third node is locked: nothing is asked. The first asks for the team, then its opponent's role and heroes.
            GameHost.Tap(road + "Node 3");
            GameHost.Tap(road + "Node 1");
            Assert.Equal(TeamType.TeamType_Yuanzheng, GameHost.Sent<GetTeam_Request>(server, NetProtocol.CP_GET_TEAM).type);
            Assert.Equal(me.Expedition.enemy_player_list[0], GameHost.Sent<GetTeam_Request>(server, NetProtocol.CP_TEAM_HEROS).uid);
            Assert.Equal(server.World.Players[me.Expedition.enemy_player_list[0]].Role.rolename, Singleton<DataCenter>.Ins.m_YuanzhengData.m_ChallengePlayer.PlayerName);

            // Its line-up editor shows the opponent beside the role's team; the second hero joins it, which saves the
            // expedition's team, and the node's next opening gives it back.
            const string edit = "EditYuanzhengRoleQueue(Clone)/";
            Assert.True(GameHost.Frames(() => GameObject.Find(edit + "Enemy/Name") != null));
            Assert.Equal(server.World.Players[me.Expedition.enemy_player_list[0]].Role.rolename, GameObject.Find(edit + "Enemy/Name").GetComponent<UILabel>().text);
            Assert.Null(GameObject.Find(edit + "OutFight/HeroAvatarSlot2"));
            GameHost.Tap(StoredHero(edit, Hero2));
            Assert.Equal(TeamType.TEAM_TYPE_EXPEDITION, GameHost.Sent<Team_Response>(server, NetProtocol.CP_SET_TEAM).type);
            Assert.Equal(Hero2, me.Teams[TeamType.TEAM_TYPE_EXPEDITION].sit_2);
            GameHost.TapLive(edit + "CloseBtn");
            Assert.True(GameHost.Frames(() => GameObject.Find("EditYuanzhengRoleQueue(Clone)") == null));
            Singleton<DataCenter>.Ins.m_YuanzhengData.choosedRole.Clear();
            GameHost.Tap(road + "Node 1");
            Assert.True(GameHost.Frames(() => GameObject.Find(edit + "OutFight/HeroAvatarSlot2") != null
                && GameObject.Find(edit + "OutFight/HeroAvatarSlot2").GetComponent<HeroAvatarSlot>().heroId == Hero2));

            // The editor's start enters the node's fight, which the heroes take on with the skill button; won, its win panel
            // (the reply holds the living heroes), whose tap goes back to the expedition: the next node, a chest, is current.
            GameHost.TapLive(edit + "StartBtn");
            Assert.True(GameHost.Frames(() => GameHost.InState(GameState.LEVEL_STATE), 3000));
            Assert.Equal(COMBATRESULT.Win, Fight("ArcadeResultCalculatePanel(Clone)"));
            Assert.Equal(130019001, me.Expedition.curr_toweridx);
            // (the panel takes its tap once its rewards are laid out)
            GameHost.Frames(() => false, 60);
            GameHost.Tap("ArcadeResultCalculatePanel(Clone)");
            Assert.True(GameHost.Frames(() => GameHost.InState(GameState.MENU_STATE) && GameObject.Find("YuanzhengPanel(Clone)/CombatDetails") != null
                && GameObject.Find("YuanzhengPanel(Clone)/CombatDetails").GetComponent<UILabel>().text == "2 / 4", 3000));

            // The chest opens at a tap: its award of the expedition's currency, which the panel counts, and the road moves on;
            // a second tap on the chest opens nothing.
            GameHost.Tap(road + "Node 2");
            Assert.True(GameHost.Frames(() => GameObject.Find("YuanzhengPanel(Clone)/CombatDetails").GetComponent<UILabel>().text == "3 / 4"));
            int coins = Config.Int(Config.Row("Expedition", 130419002), "ChestReward");
            Assert.Equal(coins, me.Count(LevelModes.ExpeditionCoin));
            Assert.Equal(coins.ToString(), GameObject.Find("YuanzhengPanel(Clone)/YuanzhengItem").GetComponent<UILabel>().text);
            // The award's confirm shows the chest's panel, which opens it again for tokens: the cost shown, its VIP reward.
            GameHost.TapLive("AwardPopBox(Clone)/ConfirmBtn");
            GameHost.TapLive("YuanzhengChestPanel(Clone)/GetAwardBtn");
            Assert.True(GameHost.Frames(() => me.Count(LevelModes.ExpeditionCoin) > coins));
            coins += Config.Int(Config.Row("Expedition", 130419002), "VipChestReward");
            Assert.Equal(coins, me.Count(LevelModes.ExpeditionCoin));
            Assert.Equal(10 - Config.Int(Config.Setting1("ExpeditionInitial"), "Value"), me.Count(server.World.TokenTid));
            GameHost.TapLive("YuanzhengChestPanel(Clone)/BackBtn");
            GameHost.Tap(road + "Node 2");
            GameHost.Settle(server);
            Assert.Equal(3, GameHost.Count(server, NetProtocol.CP_TOWER_RESULT));

            // The third node is the second opponent's fight, entered as the first; its end, won or lost, comes back to the road.
            GameHost.Tap(road + "Node 3");
            Assert.Equal(me.Expedition.enemy_player_list[1], GameHost.Sent<GetTeam_Request>(server, NetProtocol.CP_TEAM_HEROS).uid);
            GameHost.TapLive(edit + "StartBtn");
            Assert.True(GameHost.Frames(() => GameHost.InState(GameState.LEVEL_STATE), 3000));
            bool won = Fight("ArcadeResultCalculatePanel(Clone)", "LevelLosePanel(Clone)") == COMBATRESULT.Win;
            GameHost.Frames(() => false, 60);
            GameHost.Tap(won ? "ArcadeResultCalculatePanel(Clone)" : "LevelLosePanel(Clone)/BackBtn");
            Assert.True(GameHost.Frames(() => GameHost.InState(GameState.MENU_STATE) && GameObject.Find("YuanzhengPanel(Clone)/CombatDetails") != null
                && GameObject.Find("YuanzhengPanel(Clone)/CombatDetails").GetComponent<UILabel>().text == (won ? "4 / 4" : "3 / 4"), 3000));
            Assert.Equal(won ? 130019003 : 130019002, me.Expedition.curr_toweridx);

            // The reset, confirmed, starts the road over with the day's one reset used; a second finds none left (its notice).
            List<int> alerts = CoreJobs.ListenAlerts();
            GameHost.TapLive("YuanzhengPanel(Clone)/RestartBtn");
            Assert.Contains(210000137, alerts);
            Assert.Equal(new[] { "Reset and start again from the beginning?" }, CoreJobs.Boxes());
            CoreJobs.TapBox(1);
            Assert.True(GameHost.Frames(() => GameObject.Find("YuanzhengPanel(Clone)/CombatDetails").GetComponent<UILabel>().text == "1 / 4"));
            Assert.Equal(0, me.Expedition.curr_toweridx);
            Assert.Equal(0, Singleton<DataCenter>.Ins.m_YuanzhengData.leftResetCount);
            GameHost.Tap("YuanzhengPanel(Clone)/RestartBtn");
            Assert.Contains(210000138, alerts);
            CoreJobs.TapBox(1);
            Assert.Equal(1, GameHost.Count(server, NetProtocol.CP_TOWER_RESET_EXPEDITON));

            // The exchange opens the expedition's shop with the role's currency; a buy takes its price and adds the item.
            GameHost.TapLive("YuanzhengPanel(Clone)/ExchangeBtn");
            const string shop = "MainStorePanel(Clone)/YuanzhengStore/";
            const string cell = shop + "Scroll/StoreItemNode/ChallengeStoreItemArea(Clone)/Offset/ItemColumn1/";
            Assert.True(GameHost.Frames(() => GameObject.Find(cell + "Button") != null, 3000));
            Assert.Equal(coins.ToString(), GameObject.Find(shop + "Currency").GetComponent<UILabel>().text);
            int price = Config.Int(Config.Row("ExpeditionShop", 501), "Price");
            GameHost.Tap(cell + "Button");
            Assert.True(GameHost.Frames(() => GameObject.Find(cell + "HasBuy") != null, 3000));
            Assert.Equal(coins - price, me.Count(LevelModes.ExpeditionCoin));
            Assert.Equal(1, me.Count(5001));
            Assert.Equal((coins - price).ToString(), GameObject.Find(shop + "Currency").GetComponent<UILabel>().text);
        }
    }

    [Collection("Engine")]
    public class WorldBossTests
    {
        [Fact]
        public void TheBossShowsTheDaysFightsAndAFightsDamageComesOffIt()
        {
            Server server = GameHost.Boot();
            GameServer.Player me = server.World.Players[GameHost.Login.loginInfo.u_id];
            // The main menu's WorldBoss opens it: today's boss, none of the day's one fight (VIP 0) used.
            GameHost.TapLive("MainScene(Clone)/Scene/WorldBoss");
            Assert.True(GameHost.Frames(() => GameObject.Find("WorldBossPanel(Clone)/Challenge") != null
                && GameObject.Find("WorldBossPanel(Clone)/Challenge").GetComponent<UILabel>().text == "0/1"));

            // The panel's challenge opens the line-up, whose start enters the boss's level; the fight runs by itself to its
            // end, which reports its damage, paid in gold: the result panel counts it up, and its tap goes back to the menu.
            GameHost.Tap("WorldBossPanel(Clone)/ChallengeBtn");
            GameHost.TapLive("EditRoleQueue(Clone)/StartBtn");
            Assert.True(GameHost.Frames(() => GameHost.InState(GameState.LEVEL_STATE)));
            int damage = GameHost.Sent<BossResult_Request>(server, NetProtocol.CP_RESULT_WORLDBOSS).totaldamage;
            Assert.True(damage > 0);
            Assert.Equal(1000 - damage, server.World.TodaysBoss.currenthp);
            Assert.Equal(500, LevelModes.Currency(me, ResourceType.GOLD).itemnum);
            Assert.Equal(1, me.BossFights.count);
            const string result = "WorldBossResultCalculatePanel(Clone)";
            Assert.True(GameHost.Frames(() => GameObject.Find(result + "/Items") != null && GameObject.Find(result + "/Items").transform.childCount == 1
                && GameObject.Find(result).GetComponent<WorldBossResultCalculatePanel>().BossDamageValue == damage, 600));
            GameHost.Frames(() => false, 30);
            GameHost.Tap(result);
            Assert.True(GameHost.Frames(() => GameObject.Find("MainScene(Clone)/Scene/WorldBoss") != null, 1200));

            // Back in the panel: the day's fight used, a second one refused with its message; the ranking lists the role.
            List<int> alerts = CoreJobs.ListenAlerts();
            GameHost.TapLive("MainScene(Clone)/Scene/WorldBoss");
            Assert.True(GameHost.Frames(() => GameObject.Find("WorldBossPanel(Clone)/Challenge") != null
                && GameObject.Find("WorldBossPanel(Clone)/Challenge").GetComponent<UILabel>().text == "1/1"));
            GameHost.Tap("WorldBossPanel(Clone)/ChallengeBtn");
            Assert.True(GameHost.Frames(() => alerts.Contains(210000122)));
            Assert.Equal(1, GameHost.Count(server, NetProtocol.CP_ENTER_WORLDBOSS));
            GameHost.Tap("WorldBossPanel(Clone)/RankingBtn");
            Assert.True(GameHost.Frames(() => GameObject.Find("WorldBossRankingPanel(Clone)/Scroll/Grid/RankingItem(Clone)/Hurt") != null));
            Assert.Equal(damage.ToString(), GameObject.Find("WorldBossRankingPanel(Clone)/Scroll/Grid/RankingItem(Clone)/Hurt").GetComponent<UILabel>().text);
        }
    }

    [Collection("Engine")]
    public class ChallengeTests
    {
        [Fact]
        public void TheLadderShowsTheRolesRankTriesAndGroupItsFightAsksForTheLadderTeamAndAFightInTheCooldownPaysTokens()
        {
            Server server = GameHost.EnterWithRole((s, p) => s.World.Give(p, s.World.TokenTid, 10));
            Assert.True(GameHost.Frames(() => Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mainscene != null));
            // The main menu's Jinjichang opens it: the role's rank and tries, the group's roles by rank.
            GameHost.TapLive("MainScene(Clone)/Scene/Jinjichang");
            Assert.True(GameHost.Frames(() => GameObject.Find("ChallengePanel(Clone)/Info/Count") != null
                && GameObject.Find("ChallengePanel(Clone)/Info/Count").GetComponent<UILabel>().text == "5"));
            GameServer.Player me = server.World.Players[GameHost.Login.loginInfo.u_id];
            Assert.Equal(me.Ladder.rank.ToString(), GameObject.Find("ChallengePanel(Clone)/Info/Rank").GetComponent<UILabel>().text);
            // The reward of the first of the group above (its mail row's honour and tokens), with that group's name.
            Assert.Equal("First of Iron:", GameObject.Find("ChallengePanel(Clone)/Rewards/FirstLabel").GetComponent<UILabel>().text);
            Assert.Equal(new[] { "100", "20" }, System.Array.ConvertAll(GameObject.Find("ChallengePanel(Clone)/Rewards/First/Grid").GetComponentsInChildren<itemLogic>(), i => i.ItemNums.text));
            Assert.True(GameHost.Frames(() => Singleton<DataCenter>.Ins.m_ChallengeData.m_RankDic != null
                && Singleton<DataCenter>.Ins.m_ChallengeData.m_RankDic[ARENA_GROUP_TYPE.ARENA_GROUP_BRONZE].list.Count == 4));

            // The rule opens over it, and its back closes it.
            GameHost.TapLive("ChallengePanel(Clone)/RuleBtn");
            GameHost.TapLive("ChallengeRulePanel(Clone)/BackBtn");
            Assert.True(GameHost.Frames(() => GameObject.Find("ChallengeRulePanel(Clone)") == null));
            // The award rule lists the six groups with their day's and week's awards, the score that each asks (all roles
            // are in the first group with none: the sixth asks five).
            GameHost.TapLive("ChallengePanel(Clone)/ChallengeAwardBtn");
            Assert.True(GameHost.Frames(() => GameObject.Find("ChallengeAwardRule(Clone)/Scroll/Grid") != null
                && GameObject.Find("ChallengeAwardRule(Clone)/Scroll/Grid").transform.childCount == 6));
            Transform diamond = GameObject.Find("ChallengeAwardRule(Clone)/Scroll/Grid").transform.GetChild(5);
            Assert.Equal(Localization.instance.Get("Arena_Name_6"), diamond.FindChild("Group").GetComponent<UILabel>().text);
            Assert.EndsWith("*300", diamond.FindChild("WeekItemSlot/WeekAwardLaber").GetComponent<UILabel>().text);
            Assert.Equal("5", diamond.FindChild("Score").GetComponent<UILabel>().text);
            GameHost.TapLive("ChallengeAwardRule(Clone)/BackBtn");
            Assert.True(GameHost.Frames(() => GameObject.Find("ChallengeAwardRule(Clone)") == null));

            // The fight asks for the ladder team first; the line-up editor's start takes a try and enters the level.
            GameHost.TapLive("ChallengePanel(Clone)/ChallengeBtn");
            Assert.Equal(TeamType.ARENA, GameHost.Sent<GetTeam_Request>(server, NetProtocol.CP_GET_TEAM).type);
            GameHost.TapLive("EditRoleQueue(Clone)/StartBtn");
            Assert.True(GameHost.Frames(() => GameHost.InState(GameState.LEVEL_STATE)));
            Assert.Equal(4, me.Ladder.count);
            // After the start's count-down (its timer view) the fight runs by itself to its end, which is reported: won or
            // lost, the group row's score changes and the result panel shows; its tap goes back to the ladder with the new score.
            Assert.True(GameHost.Frames(() => GameHost.Count(server, NetProtocol.CP_ARENA_RESULT) == 1 && me.Ladder.total == 1, 9000));
            bool won = GameHost.Sent<ArenaResult_Request>(server, NetProtocol.CP_ARENA_RESULT).result == 1;
            Assert.Equal(won ? 10 : -10, me.Ladder.score);
            Assert.True(GameHost.Frames(() => GameObject.Find(won ? "ChallengeWinPanel(Clone)" : "ChallengeLosePanel(Clone)/BackBtn") != null, 600));
            Assert.Equal(won ? 10 : -10, Singleton<DataCenter>.Ins.m_CombatData.ChallangScore);
            BackToLadder(me, won);

            // A second challenge, inside the cooldown (ChallengeCD): the line-up's start asks to pay for it, and its confirm pays
            // the ChallengeClearCD tokens (the role's 10), which the stand-in takes as it gives the opponent: the role ranked next
            // above, but the one just fought. Its result comes back to the ladder too.
            int first = GameHost.Sent<ArenaEnter_Request>(server, NetProtocol.CP_ARENA_ENTER).targetuid;
            List<int> alerts = CoreJobs.ListenAlerts();
            StartInCooldown();
            Assert.True(GameHost.Frames(() => alerts.Contains(210000141)));
            GameHost.Tap("PopBoxOnlyMsg(Clone)/Buttons/Button1");
            Assert.True(GameHost.Frames(() => GameHost.Count(server, NetProtocol.CP_ARENA_ENTER) == 2 && GameHost.InState(GameState.LEVEL_STATE), 3000));
            Assert.NotEqual(first, GameHost.Sent<ArenaEnter_Request>(server, NetProtocol.CP_ARENA_ENTER).targetuid);
            Assert.Equal(0, me.Count(server.World.TokenTid));
            Assert.Equal(3, me.Ladder.count);
            Assert.True(GameHost.Frames(() => GameHost.Count(server, NetProtocol.CP_ARENA_RESULT) == 2 && me.Ladder.total == 2, 9000));
            BackToLadder(me, GameHost.Sent<ArenaResult_Request>(server, NetProtocol.CP_ARENA_RESULT).result == 1);

            // A third, in the cooldown again with no token left: the confirm offers tokens (the client's own check) and shows
            // no purchase; no opponent is asked for, so no try is taken.
            alerts.Clear();
            StartInCooldown();
            Assert.True(GameHost.Frames(() => alerts.Contains(210000141)));
            GameHost.Tap("PopBoxOnlyMsg(Clone)/Buttons/Button1");
            Assert.True(GameHost.Frames(() => alerts.Contains(210000020)));
            GameHost.Settle(server);
            Assert.DoesNotContain(210100012, alerts);
            Assert.Equal(2, GameHost.Count(server, NetProtocol.CP_FTCAP_HEROS));
            Assert.Equal(2, GameHost.Count(server, NetProtocol.CP_LOAD_ARENALIST));
            Assert.Equal(2, GameHost.Count(server, NetProtocol.CP_ARENA_ENTER));
            Assert.Equal(3, me.Ladder.count);
        }

        [Fact]
        public void ALadderFightReportsTheSecondsItTook()
        {
            Server server = GameHost.EnterWithRole();
            Assert.True(GameHost.Frames(() => Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mainscene != null));
            GameHost.TapLive("MainScene(Clone)/Scene/Jinjichang");
            Assert.True(GameHost.Frames(() => GameObject.Find("ChallengePanel(Clone)/Info/Count") != null
                && GameObject.Find("ChallengePanel(Clone)/Info/Count").GetComponent<UILabel>().text == "5"));
            GameHost.TapLive("ChallengePanel(Clone)/ChallengeBtn");
            GameHost.TapLive("EditRoleQueue(Clone)/StartBtn");
            // The seconds count from the end of the start's count-down; the result reports them.
            Assert.True(GameHost.Frames(() => GameHost.Count(server, NetProtocol.CP_ARENA_RESULT) == 1, 9000));
            int costtime = GameHost.Sent<ArenaResult_Request>(server, NetProtocol.CP_ARENA_RESULT).costtime;
            // The count may go on a second after the result went out, never back.
            Assert.InRange(costtime, 1, Singleton<DataCenter>.Ins.m_CombatData.secondUsed);
        }

        /// <summary>A ladder fight's result panel (the win panel's tap, the lose panel's back) back to the ladder with the new score.</summary>
        static void BackToLadder(GameServer.Player me, bool won)
        {
            string result = won ? "ChallengeWinPanel(Clone)" : "ChallengeLosePanel(Clone)/BackBtn";
            Assert.True(GameHost.Frames(() => GameObject.Find(result) != null, 600));
            if (won)
                GameHost.Tap(result);
            else
                GameHost.TapLive(result);
            Assert.True(GameHost.Frames(() => GameObject.Find("ChallengePanel(Clone)/Info/Score") != null
                && GameObject.Find("ChallengePanel(Clone)/Info/Score").GetComponent<UILabel>().text == me.Ladder.score.ToString(), 1200));
        }

        /// <summary>The ladder's challenge, and the line-up's start once it shows the cooldown.</summary>
        static void StartInCooldown()
        {
            GameHost.TapLive("ChallengePanel(Clone)/ChallengeBtn");
            Assert.True(GameHost.Frames(() => GameObject.Find("EditRoleQueue(Clone)/CdLabel") != null));
            GameHost.TapLive("EditRoleQueue(Clone)/StartBtn");
        }
    }

    [Collection("Engine")]
    public class ColiseumTests
    {
        [Fact]
        public void TheColiseumShowsTheRoleAndItsDefenceAndThreeOpponentsToChallenge()
        {
            // The coliseum opens at corps level 2 (its Mercenary row): the role is given it on the stand-in.
            Server server = GameHost.EnterWithRole((s, p) =>
            {
                s.World.AddHero(p, Hero2);
                p.Role.mclevel = 2;
                p.Role.ftcapacity = 1320;
            });
            Assert.True(GameHost.Frames(() => Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mainscene != null));
            List<int> alerts = CoreJobs.ListenAlerts();
            GameServer.Player me = server.World.Players[GameHost.Login.loginInfo.u_id];
            // The main menu's Coliseum opens it: rank, the day's tries (VIP 0), the main hero defending.
            GameHost.TapLive("MainScene(Clone)/Scene/Coliseum");
            Assert.True(GameHost.Frames(() => GameObject.Find("ColiseumPanel(Clone)/Info/MyRank").GetComponent<UILabel>().text != ""));
            Assert.Equal(me.Coliseum.rank.ToString(), GameObject.Find("ColiseumPanel(Clone)/Info/MyRank").GetComponent<UILabel>().text);
            Assert.Equal("5", GameObject.Find("ColiseumPanel(Clone)/Info/ChallengeNum").GetComponent<UILabel>().text);
            Assert.Equal("1320", GameObject.Find("ColiseumPanel(Clone)/Info/FightCapty").GetComponent<UILabel>().text);
            Assert.Equal(100100001, Singleton<DataCenter>.Ins.m_ColiseumData.m_defenseQueues[0].list[0].heroID);

            // The ranking lists the roles in it (the role and its three opponents), the role at its rank; its back closes it.
            // The rule opens too.
            GameHost.TapLive("ColiseumPanel(Clone)/RankBtn");
            Assert.True(GameHost.Frames(() => GameObject.Find("ColisuemRankPanel(Clone)/Scroll/Grid") != null
                && GameObject.Find("ColisuemRankPanel(Clone)/Scroll/Grid").transform.childCount == 4));
            Transform row = GameObject.Find("ColisuemRankPanel(Clone)/Scroll/Grid").transform.GetChild(me.Coliseum.rank - 1);
            Assert.Contains(me.Role.rolename, row.FindChild("Name").GetComponent<UILabel>().text);
            Assert.Equal(me.Coliseum.rank.ToString(), row.FindChild("Order").GetComponent<UILabel>().text);
            GameHost.Tap("ColisuemRankPanel(Clone)/BackBtn");
            Assert.True(GameHost.Frames(() => GameObject.Find("ColisuemRankPanel(Clone)") == null));
            GameHost.TapLive("ColiseumPanel(Clone)/BtnRule");
            Assert.True(GameHost.Frames(() => GameObject.Find("ColiseumRulePanel(Clone)/Rule") != null));
            // The battle reports: none yet, its notice says so.
            GameHost.TapLive("ColiseumPanel(Clone)/BattleReportBtn");
            Assert.True(GameHost.Frames(() => GameObject.Find("BattleReportPanel(Clone)/Notice") != null));
            GameHost.TapLive("BattleReportPanel(Clone)/BackBtn");
            // The store opens on the coliseum's shop: no holy fire yet, so a buy only tells that it is short.
            GameHost.TapLive("ColiseumPanel(Clone)/StoreBtn");
            const string shop = "MainStorePanel(Clone)/ColiseumStore/";
            const string cell = shop + "Scroll/StoreItemNode/ChallengeStoreItemArea(Clone)/Offset/ItemColumn1/";
            Assert.True(GameHost.Frames(() => GameObject.Find(cell + "Button") != null && GameHost.Count(server, NetProtocol.CP_LOAD_ARENASHOP) == 1, 3000));
            Assert.Equal("0", GameObject.Find(shop + "Currency").GetComponent<UILabel>().text);
            GameHost.Tap(cell + "Button");
            Assert.True(GameHost.Frames(() => CoreJobs.Boxes().Length == 1));
            Assert.StartsWith("Not enough", CoreJobs.Boxes()[0]);
            CoreJobs.TapBox(1);
            Assert.Equal(0, GameHost.Count(server, NetProtocol.CP_BUY_JUEDOU_SHOPITEM));
            GameHost.TapLive("MainStorePanel(Clone)/CloseBtn");
            Assert.True(GameHost.Frames(() => GameObject.Find("MainStorePanel(Clone)") == null));

            // The defence opens its editor: the first team's only hero stays (its message), the second hero goes to the
            // second team; the confirm saves the three teams, which the panel and a new load show.
            Assert.True(GameHost.Frames(() => GameObject.Find("ColiseumPanel(Clone)/DefenseQueue").GetComponent<DefenseQueuePanelLogic>().mClickDele != null));
            GameHost.Tap("ColiseumPanel(Clone)/DefenseQueue");
            const string keep = "DefenseQueueEditPanel(Clone)/";
            GameHost.TapLive(keep + "NextQueueBtn");
            GameHost.Tap(keep + "Queues/Queue1");
            GameHost.Tap(keep + "OutFight/HeroAvatarSlot1");
            Assert.True(GameHost.Frames(() => alerts.Contains(210100003)));
            GameHost.Tap(keep + "NextQueueBtn");
            GameHost.Tap(StoredHero(keep, Hero2));
            Assert.Equal("(1/4)", GameObject.Find(keep + "Queues/Queue2/Count").GetComponent<UILabel>().text);
            GameHost.Tap(keep + "NextQueueBtn");
            GameHost.TapLive(keep + "StartBtn");
            Assert.True(GameHost.Frames(() => GameObject.Find("ColiseumPanel(Clone)/DefenseQueue/SelectHeros2/HerosLayer/HeroAvatarSlot1") != null));
            Assert.Equal(Hero2, me.ColiseumDefence.list[1].heroid1);

            // The opponents: three roles of the stand-in; the first's defence asked for when challenged.
            GameHost.TapLive("ColiseumPanel(Clone)/ChallengeBtn");
            Assert.True(GameHost.Frames(() => GameObject.Find("ColiseumEnemyPanel(Clone)/Targets/ColiseumChallengeTargetItem3/Name") != null
                && GameObject.Find("ColiseumEnemyPanel(Clone)/Targets/ColiseumChallengeTargetItem3/Name").GetComponent<UILabel>().text != ""));
            int first = Singleton<DataCenter>.Ins.m_ColiseumData.m_Challenge_list.list[0].chgeid;
            Assert.Equal(server.World.Players[first].Role.rolename, GameObject.Find("ColiseumEnemyPanel(Clone)/Targets/ColiseumChallengeTargetItem1/Name").GetComponent<UILabel>().text);
            GameHost.TapLive("ColiseumEnemyPanel(Clone)/Targets/ColiseumChallengeTargetItem1/ChallengeBtn");
            Assert.Equal(first, GameHost.Sent<ChallengeLock_Request>(server, NetProtocol.CP_LOAD_CHALLENGETEAM).chgeid);
            Assert.True(GameHost.Frames(() => Singleton<DataCenter>.Ins.m_ColiseumData.m_TargetColiseumDataDic.ContainsKey(first)));

            // The challenge opens the attack editor beside the opponent's first team; the second hero goes to the third
            // team, and the close saves the teams as the next coliseum load gives them back.
            const string attack = "AttackQueueEditPanel(Clone)/";
            GameHost.TapLive(attack + "NextQueueBtn");
            Assert.Equal("2", GameObject.Find(attack + "OtherPlayer/QueueIndex").GetComponent<UILabel>().text);
            GameHost.Tap(attack + "NextQueueBtn");
            GameHost.Tap(StoredHero(attack, Hero2));
            GameHost.TapLive(attack + "CloseBtn");
            GameHost.Sent<ATeamData_list>(server, NetProtocol.CP_SETUP_ATTACKTEAM);
            Assert.Equal(Hero2, me.ColiseumAttack.list[2].heroid1);
            GameHost.TapLive("ColiseumEnemyPanel(Clone)/BackBtn");
            GameHost.TapLive("ColiseumPanel(Clone)/BackBtn");
            Singleton<DataCenter>.Ins.m_ColiseumData.m_AttackQueues[2].list.Clear();
            GameHost.TapLive("MainScene(Clone)/Scene/Coliseum");
            Assert.True(GameHost.Frames(() => Singleton<DataCenter>.Ins.m_ColiseumData.m_AttackQueues[2].list.Count == 1));
            Assert.Equal(Hero2, Singleton<DataCenter>.Ins.m_ColiseumData.m_AttackQueues[2].list[0].heroID);

            // The second opponent is challenged: the editor's start, on its third team, enters the coliseum's level once (the
            // closed defence editor asks nothing more), for one of the day's tries.
            int second = Singleton<DataCenter>.Ins.m_ColiseumData.m_Challenge_list.list[1].chgeid;
            GameHost.TapLive("ColiseumPanel(Clone)/ChallengeBtn");
            GameHost.TapLive("ColiseumEnemyPanel(Clone)/Targets/ColiseumChallengeTargetItem2/ChallengeBtn");
            GameHost.TapLive(attack + "NextQueueBtn");
            GameHost.Tap(attack + "NextQueueBtn");
            GameHost.TapLive(attack + "StartBtn");
            Assert.Equal(second, GameHost.Sent<ArenaEnter_Request>(server, NetProtocol.CP_ENTER_ARENAFIGHT).targetuid);
            Assert.True(GameHost.Frames(() => GameHost.InState(GameState.LEVEL_STATE)));
            Assert.Equal(1, GameHost.Count(server, NetProtocol.CP_ENTER_ARENAFIGHT));
            Assert.Equal(4, me.Coliseum.count);
            // The fight runs its rounds to the end (each round's result panel counts down to the next), which reports the
            // rounds won; the final result shows them, and its tap goes back to the coliseum, whose reports hold the fight.
            // The first round's end clears its fighters off, which ends no other round: the next (both teams empty, the
            // second hero's team against none) are fought to their time.
            Assert.True(GameHost.Frames(() => GameObject.Find("ArenaCombatResultPanel(Clone)") != null, 9000));
            Assert.Single(Singleton<ArenaMG>.Ins.CombatResult);
            Assert.Equal(2, Singleton<ArenaMG>.Ins.m_SelfTeam.Count);
            // The round's fallen hero is taken off the fight's copy of its team: the line-up and the opponent's team keep it.
            Assert.Single(Singleton<DataCenter>.Ins.m_ColiseumData.m_AttackQueues[0].list);
            Assert.Single(Singleton<DataCenter>.Ins.m_ColiseumData.m_TargetColiseumDataDic[second].m_defenseQueues[0].list);
            Assert.True(GameHost.Frames(() => GameObject.Find("ArenaFinalResultPanel(Clone)/FinalResult") != null, 12000));
            FightResult_Request result = GameHost.Sent<FightResult_Request>(server, NetProtocol.CP_PVPFIGHT_RESULT);
            Assert.Equal(result.wincount + ":" + (3 - result.wincount), GameObject.Find("ArenaFinalResultPanel(Clone)/FinalResult").GetComponent<UILabel>().text);
            // An hour of the rank's earnings (50 gold at the first) is credited as the coliseum loads again.
            me.ColiseumEarnedTo -= 3600;
            GameHost.Tap("ArenaFinalResultPanel(Clone)");
            Assert.True(GameHost.Frames(() => GameObject.Find("ColiseumPanel(Clone)/Info/ChallengeNum") != null
                && GameObject.Find("ColiseumPanel(Clone)/Info/ChallengeNum").GetComponent<UILabel>().text == "4", 3000));
            Assert.Equal(second, me.ColiseumReports.list[0].chgeid);
            // Its battle report names the opponent and the rank after it (the role holds the first: a win keeps it).
            GameHost.TapLive("ColiseumPanel(Clone)/BattleReportBtn");
            const string report = "BattleReportPanel(Clone)/Scroll/Grid/BattleReportItem(Clone)/Desc";
            Assert.True(GameHost.Frames(() => GameObject.Find(report) != null));
            Assert.Equal(string.Format(Localization.instance.Get(result.result == 1 ? "JueDouZhanBao_002" : "JueDouZhanBao_003"),
                server.World.Players[second].Role.rolename, 1), GameObject.Find(report).GetComponent<UILabel>().text);
            GameHost.TapLive("BattleReportPanel(Clone)/BackBtn");

            // The award's collect pays the earnings that the panel shows (and the seconds' since) in gold, and clears them.
            int gathered = int.Parse(GameObject.Find("ColiseumPanel(Clone)/Info/CanGet").GetComponent<UILabel>().text);
            Assert.True(gathered >= 50);
            int gold = Singleton<GlobalMG>.Ins.m_PlayDataController.GetCurrencyNum(ResourceType.GOLD);
            GameHost.Tap("ColiseumPanel(Clone)/GetAwardBtn");
            Assert.True(GameHost.Frames(() => GameObject.Find("AwardPopBox(Clone)") != null));
            Assert.True(Singleton<GlobalMG>.Ins.m_PlayDataController.GetCurrencyNum(ResourceType.GOLD) >= gold + gathered);
            Assert.Equal("0", GameObject.Find("ColiseumPanel(Clone)/Info/CanGet").GetComponent<UILabel>().text);
            Assert.Equal(0, me.Coliseum.totalgold);
            GameHost.TapLive("AwardPopBox(Clone)/ConfirmBtn");

            // Once the challenge's cooldown is over, the first opponent is entered too: a second of the day's tries.
            ColiseumPanelLogic panel = GameObject.Find("ColiseumPanel(Clone)").GetComponent<ColiseumPanelLogic>();
            Assert.True(GameHost.Frames(() => !panel.CDNode.activeSelf, 9000));
            GameHost.TapLive("ColiseumPanel(Clone)/ChallengeBtn");
            GameHost.TapLive("ColiseumEnemyPanel(Clone)/Targets/ColiseumChallengeTargetItem1/ChallengeBtn");
            GameHost.TapLive(attack + "NextQueueBtn");
            GameHost.Tap(attack + "NextQueueBtn");
            GameHost.TapLive(attack + "StartBtn");
            Assert.True(GameHost.Frames(() => GameHost.InState(GameState.LEVEL_STATE) && GameHost.Count(server, NetProtocol.CP_ENTER_ARENAFIGHT) == 2));
            Assert.Equal(first, GameHost.Sent<ArenaEnter_Request>(server, NetProtocol.CP_ENTER_ARENAFIGHT).targetuid);
            Assert.Equal(3, me.Coliseum.count);
        }

    }
}
