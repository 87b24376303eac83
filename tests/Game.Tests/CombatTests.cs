using System;
using System.Collections.Generic;
using System.Linq;
using GameServer;
using Net;
using UnityEngine;
using Xunit;

/// <summary>
/// Combat (the level flow, actors and AI, skills, effects, the HUD and the results), DragonBones data, the Lua bridge
/// and the first battle.
/// </summary>
[Collection("Engine")]
public class CombatTests
{
    /// <summary>Enters a level as the level list does: LEVEL_STATE with the level, the heroes and the mode.</summary>
    static void EnterLevel(int levelId, LevelMode mode, params RoleData[] heroes)
    {
        Dictionary<int, object> param = new Dictionary<int, object>();
        param.Add(0, Singleton<ConfigMG>.Ins.m_LevelTable.GetConfigByKey(levelId));
        param.Add(1, heroes);
        param.Add(5, mode);
        Singleton<GameStateMG>.Ins.switchToGameState(GameState.LEVEL_STATE, param);
        // The level state makes its LevelMG once SC_Combat has loaded.
        Assert.True(GameHost.Frames(() => LevelMG.Ins != null, 60));
    }

    /// <summary>A logged-in player at the main menu enters story level 130000001 with the hero 100100001 as uid 1.</summary>
    static Server BootIntoLevel()
    {
        Server server = GameHost.Boot();
        RoleData hero = RoleDataMG.GetRoleDataForPlayer(100100001, 1);
        hero.heroID = 1;
        EnterLevel(130000001, LevelMode.Normal, hero);
        Assert.True(GameHost.Frames(() => LevelMG.Ins != null && LevelMG.Ins.currentState == LevelState.EnterLevel, 300));
        return server;
    }

    [Fact]
    public void LevelStatePreparesTheLevelCreatesTheHeroAndItsHudAndEntersTheRoom()
    {
        BootIntoLevel();
        CombatData combat = Singleton<DataCenter>.Ins.m_CombatData;
        Assert.Equal(130000001, combat.m_LevelConfig.ID);
        Assert.Equal(1, SceneManager.Ins.GetRoomCount());
        Assert.True(BaseMonoMG<NetMG>.Ins._IsVirtualNetWork);
        Assert.Equal(new List<int> { 1 }, combat.m_PlayerActorIds);
        // The hero's actor (its view dressed from the Knight skeleton) and its HUD.
        ActorData actor = combat.m_CombatActorDatas[1];
        Assert.Equal(100100001, actor._OriginDatas._ConfigId);
        Assert.NotNull(GameObject.Find("ActorHUD(Clone)").GetComponent<ActorBloodUIScript>());
        Assert.IsType<LevelWinOrLoseLogic>(ClientLogic.Ins._levelWinOrLoss);
    }

    /// <summary>The player at the main menu opens the level select, taps the first story level (130000001), its info panel's
    /// start and the line-up's start: the stand-in starts the level, which comes in with its heroes.</summary>
    static Server EnterStoryLevel(Server server)
    {
        GameHost.TapLive("MainScene(Clone)/Scene/Wujinzhita");
        const string node = "LevelPanel(Clone)/LevelFloorNode/130100001(Clone)/LevelGrid/Node1";
        Assert.True(GameHost.Frames(() => GameObject.Find(node) != null && GameObject.Find(node + "/Label").GetComponent<UILabel>().text == "1"));
        GameHost.Tap(node);
        GameHost.TapLive("LevelInforPanel(Clone)/BtnLevelEnter");
        GameHost.TapLive("EditRoleQueue(Clone)/StartBtn");
        Assert.True(GameHost.Frames(() => LevelMG.Ins != null && LevelMG.Ins.currentState == LevelState.EnterLevel, 900));
        return server;
    }

    /// <summary>The player drags each of the level's heroes onto each monster of its waves in turn, once it has come in (a
    /// second, as the host waits before each move), until the level ends.</summary>
    static void ClearWaves(CombatData combat)
    {
        int monster = 0;
        while (true)
        {
            Assert.True(GameHost.Frames(() => combat.isEnd || (monster = FirstLivingMonster(combat)) != 0, 600));
            if (combat.isEnd)
                return;
            GameHost.Frames(() => false, 30);
            foreach (int hero in combat.m_PlayerActorIds)
                GameHost.Drag("Major" + hero, "NPCForBattle" + monster);
            Assert.True(GameHost.Frames(() => combat.m_CombatActorDatas[monster]._State.IsState(ActorStateType.Dead), 1500));
        }
    }

    /// <summary>The player taps the hero's skill button (its talent's skill, SkillMain 101) each time it is ready while a
    /// monster of the level's waves is in, until the level ends; each tap casts it at the hero's target.</summary>
    static void TapSkills(CombatData combat)
    {
        const string button = "RoleControllerUIRoot(Clone)/LeftNode/RoleControllerNode1/SkillNode/SkillBtnRoot/Slot1/SkillBtn";
        ActorData hero = combat.m_CombatActorDatas[combat.m_PlayerActorIds[0]];
        for (int taps = 0; ; taps++)
        {
            Assert.True(GameHost.Frames(() => combat.isEnd || GameObject.Find(button) != null && GameObject.Find(button).GetComponent<UIButton>().isEnabled
                && ActorUtility.IsActorAlive(hero._TargetUID), 900));
            if (combat.isEnd)
            {
                Assert.NotEqual(0, taps);
                return;
            }
            float cast = hero._SkillCDList[0].LastSkillCastTimeStamp;
            GameHost.Tap(button);
            Assert.True(GameHost.Frames(() => hero._SkillCDList[0].LastSkillCastTimeStamp != cast, 300));
        }
    }

    [Fact]
    public void AStoryLevelFromTheMenuIsWonByThePlayerAndItsRewardFromTheStandInShowsThenTheMenu()
    {
        // A returning role that holds gold already and whose corps is ten experience short of level 2 (MercenaryExp 1: 100).
        Server server = GameHost.EnterWithRole((s, p) => { s.World.Give(p, s.World.GoldTid, 500); p.Role.mctub = 90; });
        Assert.True(GameHost.Frames(() => Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mainscene != null));
        EnterStoryLevel(server);
        GameServer.Player player = server.World.Players[GameHost.Login.loginInfo.u_id];
        Assert.Equal(130000001, player.LevelInPlay);
        // The line-up's start sent its heroes' fighting values, which the role keeps as its fighting capacity (its board's).
        Assert.True(player.Role.ftcapacity > 0);
        CombatData combat = Singleton<DataCenter>.Ins.m_CombatData;
        Assert.Equal(130000001, combat.m_LevelConfig.ID);
        int hero = combat.m_PlayerActorIds[0];
        int exp = player.Heroes.Find(h => h.herotid == hero).exptub;
        // Once the level's line is read, the HUD shows the hero's skill button; the player taps it at each wave's monster that
        // the hero takes on; the last one's death wins the level, whose result goes to the stand-in: it adds the level's
        // experience (Exp 10) and its drop (LevelContent 130400001: item 1001).
        TapSkills(combat);
        Assert.Equal(2, combat.killed);
        Assert.True(GameHost.Frames(() => GameObject.Find("LevelVictoryPanelV2(Clone)") != null, 900));
        Cmd.TowerResult_Request sent = Server.Read<Cmd.TowerResult_Request>(server.Received.FindLast(r => r.Key == NetProtocol.CP_TOWER_RESULT).Value);
        Assert.Equal(new List<int> { hero }, sent.list);
        Assert.True(combat.isWon);
        Assert.Equal(exp + 10, player.Heroes.Find(h => h.herotid == hero).exptub);
        Assert.Equal(1, player.StoryLevels[130000001].passnum);
        Assert.Equal(0, player.LevelInPlay);
        Assert.Contains(combat.rewardItem, i => i.templateidx == 1001);
        // The level's gold (RewardGold 100) comes as the amount won, which the client adds to the 500 held; the corps'
        // experience (KingdomExp 10) fills level 1 and raises it to 2.
        Assert.Equal(100, combat.rewardItem.Find(i => i.templateidx == server.World.GoldTid).itemnum);
        Assert.Equal(new[] { 2, 0 }, new[] { player.Role.mclevel, player.Role.mctub });
        // The victory panel: the hero's experience counted up and the drop laid out, then the corps' level-up panel; a tap
        // on each goes back to the menu, which shows the gold and the new corps level.
        Assert.True(GameHost.Frames(() => GameObject.Find("LevelVictoryPanelV2(Clone)/Items").transform.childCount == combat.rewardItem.Count, 900));
        Assert.Equal("+10", GameObject.Find("LevelVictoryPanelV2(Clone)/Heroes/Hero1/Exp").GetComponent<UILabel>().text);
        GameHost.TapLive("MercenaryGroupLvUp(Clone)/ConfirmBtn");
        Assert.Equal("1", GameObject.Find("MercenaryGroupLvUp(Clone)/Rows/Level/Before").GetComponent<UILabel>().text);
        Assert.Equal("2", GameObject.Find("MercenaryGroupLvUp(Clone)/Rows/Level/After").GetComponent<UILabel>().text);
        GameHost.Tap("LevelVictoryPanelV2(Clone)");
        // Back at the menu, the level select opens again with the level passed (one star and more) and the next one open.
        const string floor = "LevelPanel(Clone)/LevelFloorNode/130100001(Clone)/LevelGrid/";
        Assert.True(GameHost.Frames(() => GameHost.InState(GameState.MENU_STATE) && GameObject.Find(floor + "Node2/Label") != null && GameObject.Find(floor + "Node2/Label").activeInHierarchy, 1500));
        Assert.True(GameObject.Find(floor + "Node1/Star1").activeSelf);
        Assert.True(GameObject.Find(floor + "Link1/Point3").activeSelf);
        Assert.False(Singleton<DataCenter>.Ins.m_LevelData.levelInfos[130000002].isLocked);
        Assert.True(Singleton<DataCenter>.Ins.m_LevelData.levelInfos[130000003].isLocked);
        // Its back button shows the menu with the new corps level and the gold held.
        GameHost.TapLive("LevelPanel(Clone)/BtnBack");
        Assert.True(GameHost.Frames(() => GameObject.Find("MainScene(Clone)/TopLeft/CropsLvLaber") != null
            && GameObject.Find("MainScene(Clone)/TopLeft/CropsLvLaber").GetComponent<UILabel>().text != ""));
        Assert.Equal("2", GameObject.Find("MainScene(Clone)/TopLeft/CropsLvLaber").GetComponent<UILabel>().text);
        Assert.Equal("600", GameObject.Find("MainScene(Clone)/States/Gold/Label").GetComponent<UILabel>().text);
        // Corps level 2 has started the main guide (MainGuide 1): on the menu its step shows its message and its mask around
        // the level select's building, whose tap ends it; the role keeps the next guide (2, waiting for a later corps level).
        Assert.True(GameHost.Frames(() => GameObject.Find("TutoMsgPanel(Clone)") != null));
        Assert.Equal(Localization.instance.Get("Guide_1"), GameObject.Find("TutoMsgPanel(Clone)/Text").GetComponent<UILabel>().text);
        Assert.NotNull(GameObject.Find("BlockInputWithPierce(Clone)"));
        GameHost.TapLive("MainScene(Clone)/Scene/Wujinzhita");
        Assert.True(GameHost.Frames(() => player.Role.newbies == 2 && GameObject.Find("TutoMsgPanel(Clone)") == null));
        Assert.Null(GameObject.Find("BlockInputWithPierce(Clone)"));
        Assert.Equal(2, Singleton<DataCenter>.Ins.m_GuideData._GuideID);
        Assert.Empty(Singleton<DataCenter>.Ins.m_GuideData._SubGuides);
        // The game-event conditions: the win, counted as the level state ends, has achieved the daily quest on this level (PassAppointedLevel).
        Assert.Equal(QuestState.Achieve, Singleton<QuestMG>.Ins.GetQuestData(3005)._QuestState);
    }

    [Fact]
    public void AResultTheStandInRefusesStartsNoReward()
    {
        // A level played that the server did not start: its result is refused.
        Server server = BootIntoLevel();
        CombatData combat = Singleton<DataCenter>.Ins.m_CombatData;
        ClearWaves(combat);
        Assert.True(GameHost.Frames(() => server.Received.Exists(r => r.Key == NetProtocol.CP_TOWER_RESULT), 600));
        GameHost.Frames(() => false, 30);
        Assert.Equal(0, combat.m_CorpsLevel);
        Assert.Null(GameObject.Find("prefabExpBar(Clone)"));
    }

    [Fact]
    public void WhenTheLastHeroDiesTheLevelFailsWithNoResultSentAndTheDefeatPanelLeadsBackToTheMenu()
    {
        Server server = BootIntoLevel();
        CombatData combat = Singleton<DataCenter>.Ins.m_CombatData;
        // A lethal hit as a skill's result hands it on (property 1 = HP, value, from, hit state).
        ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_Data_Property_Change, 1, new CombatEventData(1, -combat.m_CombatActorDatas[1]._HP, 1, 0));
        Assert.True(GameHost.Frames(() => combat.isEnd && combat.rank == 3, 300));
        Assert.False(combat.isWon);
        Assert.True(combat.m_CombatActorDatas[1]._State.IsState(ActorStateType.Dead));
        Assert.DoesNotContain(server.Received, r => r.Key == NetProtocol.CP_TOWER_RESULT);
        // The defeat panel; its back button leaves the level for the menu.
        GameHost.TapLive("LevelLosePanel(Clone)/BackBtn");
        Assert.True(GameHost.Frames(() => GameHost.InState(GameState.MENU_STATE) && GameObject.Find("LevelPanel(Clone)") != null, 1500));
    }

    [Fact]
    public void TheHudsPauseStopsAnArcadeFightItsResumeGoesOnAndItsQuitLeavesItLost()
    {
        Server server = GameHost.Boot();
        GameServer.Player me = server.World.Players[GameHost.Login.loginInfo.u_id];
        GameHost.TapLive("MainScene(Clone)/Scene/Shilianchang");
        GameHost.TapLive("ArcadePanel(Clone)/Right/EnterBtn");
        GameHost.TapLive("EditRoleQueue(Clone)/StartBtn");
        Assert.True(GameHost.Frames(() => GameHost.InState(GameState.LEVEL_STATE)));
        // The fighters' health, all told (the level's combat data is made as the level loads).
        Func<int> health = () => Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas.Values.Sum(a => a._HP);
        // Once the fight is on (a first blow struck), the HUD's pause button opens the pause, which stops the fight: no
        // blow lands while the frames go on.
        Assert.True(GameHost.Frames(() => Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas.Values.Any(a => a._HP < a._MaxHP), 900));
        const string pause = "RoleControllerUIRoot(Clone)/PauseButton", panel = "CombatPausePanel(Clone)/";
        GameHost.TapLive(pause);
        Assert.True(GameHost.Frames(() => GameObject.Find(panel + "ResumeBtn") != null && Time.timeScale == 0f));
        int paused = health();
        GameHost.Frames(() => false, 150);
        Assert.Equal(paused, health());
        // Its resume closes it and the fight goes on; a second pause's quit leaves the fight lost: the arcade's loss goes
        // to the stand-in, the level stays the current one, and the defeat panel shows.
        GameHost.TapLive(panel + "ResumeBtn");
        Assert.True(GameHost.Frames(() => GameObject.Find("CombatPausePanel(Clone)") == null && health() != paused, 150));
        Assert.Equal(1f, Time.timeScale);
        GameHost.TapLive(pause);
        GameHost.TapLive(panel + "QuitBtn");
        Assert.Equal(2, GameHost.Sent<Cmd.ProGrd_Request>(server, NetProtocol.CP_EXTRACT_PROGRD).result);
        Assert.True(GameHost.Frames(() => GameObject.Find("LevelLosePanel(Clone)") != null, 300));
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(130004001, me.Arcade.templateidx);
    }

    [Fact]
    public void TheHerosAttacksHitByTheScriptsRuleAndKillTheMonsterWhoseAiStrikesBack()
    {
        Server server = BootIntoLevel();
        CombatData combat = Singleton<DataCenter>.Ins.m_CombatData;
        // The level's wave (its trigger file) comes in with the heroes; the actors' AI is on.
        int monster = 0;
        Assert.True(GameHost.Frames(() => (monster = FirstMonster(combat)) != 0, 300));
        ActorData hero = combat.m_CombatActorDatas[1], target = combat.m_CombatActorDatas[monster];
        // Once it is in (a second), the player drags the hero onto the monster: each attack goes through the virtual server,
        // whose Lua scripts choose the target and weigh the hit: attack * 100 / (100 + defence).
        GameHost.Frames(() => false, 30);
        GameHost.Drag("Major1", "NPCForBattle" + monster);
        Assert.True(GameHost.Frames(() => target._HP < target._MaxHP, 600));
        Assert.Equal(0, (target._MaxHP - target._HP) % (hero._Attack * 100 / (100 + target._Defense)));
        // The effects: the hit plays the attack's bind effect (SkillBindEffect 1, "Slash") on the monster.
        Assert.True(GameHost.Frames(() => GameObject.Find("EffectSlash") != null, 300));
        Assert.NotNull(GameObject.Find("EffectSlash").GetComponent<destroyThisTimed>());
        // The monster's AI strikes back, weighed by the same rule.
        // (The hero's health comes back by its Recover every 1.4 s, which may fall in the frame of the hit.)
        Assert.True(GameHost.Frames(() => hero._HP < hero._MaxHP, 600));
        int lost = hero._MaxHP - hero._HP, hit = target._Attack * 100 / (100 + hero._Defense);
        Assert.True(lost % hit == 0 || (lost + hero._Recover) % hit == 0, lost + " lost, hits of " + hit);
        Assert.True(GameHost.Frames(() => target._State.IsState(ActorStateType.Dead), 900));
        Assert.Equal(0, combat.m_CombatActorDatas[monster]._HP);
        Assert.Equal(1, combat.killed);
        // The monster's drop (MonsterDropID 1) lies in the scene.
        Assert.NotNull(GameObject.Find("DropItemObject1").GetComponent<ImageRenderElement>());

        // Leaving the level (as the result panel does) reports the kills and the anti-cheat log.
        LevelMG.Ins.CommitQuitLevel();
        Assert.True(GameHost.Frames(() => server.Received.Exists(r => r.Key == NetProtocol.CP_TOWER_ORDER)));
        Cmd.KillAction kill = Server.Read<Cmd.KillAction_List>(server.Received.Find(r => r.Key == NetProtocol.CP_KILL_ACTION).Value).list[0];
        Assert.Equal(100200001, kill.target);
        Assert.Equal(1, kill.count);
    }

    [Fact]
    public void AnAnimatorIsBuiltFromTheSkeletonXmlAndAMissingSkeletonGivesNone()
    {
        GameHost.Boot(() => Singleton<GameStateMG>.Ins.getCurrentGameState() == GameState.LOGIN_STATE);
        DBAnimator animator = DBAnimationMG.Instance.createOneAnimator("Knight", "Knight");
        DBBoneInfo body = animator.animatorInfo.boneInfos["body"];
        Assert.Equal("body", body.boneData.displayDatas[0].name);
        Assert.Equal("body", animator.animatorInfo.boneRoot.transform.GetChild(0).name);
        Assert.Null(DBAnimationMG.Instance.createOneAnimator("NoSuchSkeleton", "Knight"));
    }

    [Fact]
    public void TheLuaVmRunsTheSkillScriptsAndAFunctionNoScriptDefinesReportsFailure()
    {
        // SplashGameState started the VM; the scripts the Lua table names load from Resources/Lua.
        GameHost.Boot(() => Singleton<GameStateMG>.Ins.getCurrentGameState() == GameState.LOGIN_STATE);
        CsLua.PreloadLuaScript();
        bool succeeded;
        System.Collections.Specialized.HybridDictionary actors = new System.Collections.Specialized.HybridDictionary();
        actors[1] = 5;
        actors[2] = 7;
        // The range of the actors' attack (Lua row 1, Skill.Slash): the target among the candidates.
        object[] results = CsLua.CallLuaFun("Skill_Slash", out succeeded, 7, actors);
        Assert.True(succeeded);
        Assert.Equal(new object[] { 7.0 }, new System.Collections.ArrayList(((System.Collections.IDictionary)results[0]).Values).ToArray());
        Assert.Null(CsLua.CallLuaFun("Skill_NoSuchFunction", out succeeded, 1, 2));
        Assert.False(succeeded);
    }

    /// <summary>Adds the SkillMain row <paramref name="id"/> (its range the target itself, its effect a heal) and its
    /// PassiveSkill row (the same id) on the trigger given.</summary>
    static SkillMainConfig AddSkillRows(int id, SkillType type, int target, SkillTriggerType trigger)
    {
        SkillMainConfig row = new SkillMainConfig();
        row.ID = row.SubSkillID = id;
        row.SkillType = (int)type;
        row.Target = target;
        row.Range = 1;
        row.AffectData = "3";
        Singleton<ConfigMG>.Ins.m_SkillMainTable.GetConfig().Add(id, row);
        PassiveSkillConfig passive = new PassiveSkillConfig();
        passive.ID = id;
        passive.TriggerType = (int)trigger;
        Singleton<ConfigMG>.Ins.m_PassiveSkillTable.GetConfig().Add(id, passive);
        return row;
    }

    [Fact]
    public void AHitFromAnAttackerThatHasDiedStillSendsTheHerosOtherTriggeredSkills()
    {
        BootIntoLevel();
        CombatData combat = Singleton<DataCenter>.Ins.m_CombatData;
        int monster = 0;
        Assert.True(GameHost.Frames(() => (monster = FirstMonster(combat)) != 0, 300));
        ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_Data_Property_Change, monster, new CombatEventData(1, -combat.m_CombatActorDatas[monster]._HP, 1, 0));
        Assert.True(GameHost.Frames(() => combat.m_CombatActorDatas[monster]._State.IsState(ActorStateType.Dead), 300));
        // The hero's two passives on being hit: one at the attacker, one at the hero itself. The dead monster's blow lands:
        // the first has no one to aim at, the second is still cast.
        AddSkillRows(99001, SkillType.PassiveSkill, (int)TargetType.Being_Hit, SkillTriggerType.Be_Hit);
        AddSkillRows(99002, SkillType.PassiveSkill, (int)TargetType.Others, SkillTriggerType.Be_Hit);
        combat.m_CombatActorDatas[1]._SkillTrigger.AddSkill(99001);
        combat.m_CombatActorDatas[1]._SkillTrigger.AddSkill(99002);
        SkillLogic.TriggerSkill(SkillTriggerType.Be_Hit, 1, monster);
        Assert.NotNull(GameObject.Find("Skill99002"));
    }

    [Fact]
    public void AHerosSpecialSkillIsKeptForItsDeathNotCastAsAnActiveSkill()
    {
        GameHost.Boot();
        // The hero's one skill is a special one (SkillType 16; its cooldown, were it cast, row 101's).
        AddSkillRows(99016, SkillType.ActiveSpecialSkill, (int)TargetType.Self, SkillTriggerType.Actor_Die).SubSkillID = 101;
        RoleData hero = RoleDataMG.GetRoleDataForPlayer(100100001, 1);
        hero.heroID = 1;
        RoleSkillData special = new RoleSkillData();
        special.SkillId = 99016;
        hero._skillDatas.AddEnabledActiveSkill(special);
        EnterLevel(130000001, LevelMode.Normal, hero);
        Assert.True(GameHost.Frames(() => LevelMG.Ins.currentState == LevelState.EnterLevel, 300));
        // It is kept for the hero's death: the hero has no skill cooldown, from which the HUD's buttons and the auto fight cast.
        Assert.Empty(Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[1]._SkillCDList);
    }

    static int FirstMonster(CombatData combat)
    {
        foreach (KeyValuePair<int, ActorData> actor in combat.m_CombatActorDatas)
            if (actor.Value._Mark.IsMonster())
                return actor.Key;
        return 0;
    }

    static int FirstLivingMonster(CombatData combat)
    {
        foreach (KeyValuePair<int, ActorData> actor in combat.m_CombatActorDatas)
            if (actor.Value._Mark.IsMonster() && !actor.Value._State.IsState(ActorStateType.Dead))
                return actor.Key;
        return 0;
    }

    [Fact]
    public void ANewGuestPlaysTheFirstBattleToItsEndAndReachesTheMainMenu()
    {
        Server server = GameHost.BootToLogin();
        GameHost.GuestLogin();
        GameHost.Tap("StartGamePanel(Clone)/StartGameBtn");
        // The new role plays the tutorial level with the guide's four heroes before anything is reported.
        Assert.True(GameHost.Frames(() => LevelMG.Ins != null && LevelMG.Ins.currentState == LevelState.EnterLevel, 3000));
        Assert.Equal(1, GameHost.Count(server, NetProtocol.CP_CREATE_ROLE));
        CombatData combat = Singleton<DataCenter>.Ins.m_CombatData;
        Assert.Equal(130010008, combat.m_LevelConfig.ID);
        Assert.Equal(LevelMode.Experience, combat.m_Mode);
        Assert.Equal(new List<int> { 5001, 5013, 5018, 5017 }, combat.m_PlayerActorIds);
        Assert.Equal(100100022, combat.m_CombatActorDatas[5001]._OriginDatas._ConfigId);

        // The guide walks the heroes in, calls the monsters and the boss (44); the heroes' attacks hit it through the
        // virtual server and the Lua scripts.
        Assert.True(GameHost.Frames(() => GameObject.Find("MoveToPosTuto(Clone)") != null, 600));
        Assert.Equal(100200036, combat.m_CombatActorDatas[44]._OriginDatas._ConfigId);
        // The player drags the hero onto the boss; its attack hits by the script's rule: attack * 100 / (100 + defence).
        ActorData boss = combat.m_CombatActorDatas[44], knight = combat.m_CombatActorDatas[5001];
        GameHost.Drag("Major5001", "NPCForBattle44");
        Assert.True(GameHost.Frames(() => boss._HP < boss._MaxHP, 600));
        Assert.Equal(0, (boss._MaxHP - boss._HP) % (knight._Attack * 100 / (100 + boss._Defense)));
        // The boss's skill held, the player drags the hero out of its way to the marked spot.
        Assert.True(GameHost.Frames(() => GameObject.Find("MoveToPosTuto(Clone)") != null && GameObject.Find("MoveToPosTuto(Clone)").GetComponent<MoveToPosTutoScript>()._ActionFinished != null, 600));
        GameHost.Drag("Major5001", "MoveToPosTuto(Clone)/LocaNode");
        // Each guided skill: the player taps the hero's skill button; the virtual server's scripts weigh the hit. Between
        // them the guide's auto fight (the heroes' AI) kills the first skill's target, monster 39.
        string[] buttons = { "RightNode/RoleControllerNode3", "RightNode/RoleControllerNode4", "LeftNode/RoleControllerNode2" };
        for (int i = 0; i < 3; i++)
        {
            string button = "RoleControllerUIRoot(Clone)/" + buttons[i] + "/SkillNode/SkillBtnRoot/Slot1/SkillBtn";
            Assert.True(GameHost.Frames(() => GameObject.Find("TutoMsgPanel(Clone)") != null && GameObject.Find(button).GetComponent<UIButton>().isEnabled, 900));
            // While it waits for the tap, the guide holds the fight: it stops every actor's actions.
            int hp = combat.m_CombatActorDatas[39]._HP;
            GameHost.Frames(() => false, 60);
            Assert.Equal(hp, combat.m_CombatActorDatas[39]._HP);
            GameHost.Tap(button);
            Assert.True(GameHost.Frames(() => GameObject.Find("TutoMsgPanel(Clone)") == null, 300));
        }
        Assert.True(combat.m_CombatActorDatas[39]._State.IsState(ActorStateType.Dead));
        // The heroes handed back, the player drags them onto the boss; they finish the boss's wave.
        Assert.True(GameHost.Frames(() => GameObject.Find("Major5001").collider.enabled, 300));
        foreach (int hero in new[] { 5001, 5013, 5017, 5018 })
            GameHost.Drag("Major" + hero, "NPCForBattle44");
        // The guide's end: the new role's award; its confirmation reports the newbie step and the main menu opens.
        Assert.True(GameHost.Frames(() => GameObject.Find("CreateRoleSuccessAward(Clone)/ConfirmBtn") != null
            && UIEventListener.Get(GameObject.Find("CreateRoleSuccessAward(Clone)/ConfirmBtn")).onClick != null, 3000));
        Assert.Null(GameObject.Find("TutoLevelGuid"));
        Assert.Equal(0, GameHost.Count(server, NetProtocol.CP_SET_NEWBIES));
        GameHost.Tap("CreateRoleSuccessAward(Clone)/ConfirmBtn");
        Assert.True(GameHost.Frames(() => GameHost.InState(GameState.MENU_STATE), 900));
        Assert.Equal(1, server.World.Players[GameHost.Login.loginInfo.u_id].Role.newbies);
        Assert.True(GameHost.Count(server, NetProtocol.CP_GET_TEAM) > 0);
    }
}
