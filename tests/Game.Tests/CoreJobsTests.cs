using System;
using System.Collections.Generic;
using System.Linq;
using ClientProtocol;
using Cmd;
using GameServer;
using Net;
using UnityEngine;
using Xunit;

/// <summary>
/// Login, role, profile, main scene, settings and the frame around them (platform login and IP
/// config, UI factory and alerts, player data and server time), each through the program's own panels,
/// managers and handlers against the game server's stand-in.
/// </summary>
static class CoreJobs
{
    /// <summary>Collects the message ids of the one-message popups that the alert queue shows.</summary>
    public static List<int> ListenAlerts()
    {
        List<int> shown = new List<int>();
        Singleton<NotificationMG>.Ins.AddListener<int, MsgPanelBoxDelegate, MsgPanelBoxDelegate>(AllEvent.Popup_One_Message, (id, ok, cancel) => shown.Add(id));
        return shown;
    }

    /// <summary>The texts of the message boxes shown (under MsgPanelScript's popup root), the oldest first.</summary>
    public static string[] Boxes()
    {
        return GameObject.Find("MsgPanel/PopupRoot").GetComponentsInChildren<MsgPopBoxPanelScript>().Select(b => b.textLabel.text).ToArray();
    }

    /// <summary>Taps a button of the oldest message box shown, and lets it close.</summary>
    public static void TapBox(int button)
    {
        MsgPopBoxPanelScript box = GameObject.Find("MsgPanel/PopupRoot").GetComponentsInChildren<MsgPopBoxPanelScript>()[0];
        UICamera.Click(button == 1 ? box.button1 : box.button2);
        GameHost.Frames(() => false, 1);
    }
}

/// <summary>Login: guest and account login, registration, server list and selection.</summary>
[Collection("Engine")]
public class CoreLoginTests
{
    [Fact]
    public void GuestLoginListsTheServersAndStartLogsIntoTheLogicServer()
    {
        Server server = GameHost.BootToLogin();

        GameHost.GuestLogin();
        GameServer.Player guest = server.World.Players.Values.Single();
        Assert.Equal(guest.Uid, GameHost.Login.loginInfo.u_id);
        Assert.Equal("Visitor", LoginDataMG.getValue("LoginMode"));
        Assert.True(GameHost.Frames(() => GameObject.Find("FirstLoginPanel(Clone)") == null, 10));
        Assert.Equal(1, GameHost.Login.logicSrvInfo.logicServId);

        GameHost.Tap("StartGamePanel(Clone)/StartGameBtn");
        Assert.True(GameHost.Frames(() => GameHost.Count(server, NetProtocol.CP_GET_ROLE) == 1));
        Assert.Equal(guest.Ticket, GameHost.Login.loginInfo.ticket);
        Assert.Equal(server.Port, GameHost.Login.logicSrvInfo.logicServPort);
        Assert.Equal("1", LoginDataMG.getValue("srv_sid"));
    }

    [Fact]
    public void TheSavedServerIsChosenWhenListedElseTheFirstOpenOne()
    {
        Server server = GameHost.BootToLogin();
        server.World.Servers.Clear();
        foreach (int[] s in new[] { new[] { 1, 0 }, new[] { 2, 1 }, new[] { 3, 2 } })
        {
            Balance_Reponse.Server srv = new Balance_Reponse.Server();
            srv.sid = s[0];
            srv.state = s[1];
            srv.name = "S" + s[0];
            server.World.Servers.Add(srv);
        }
        LoginDataMG.setValue("srv_sid", "9");

        GameHost.GuestLogin();
        Assert.Equal(2, GameHost.Login.logicSrvInfo.logicServId);
        LoginDataMG.setValue("srv_sid", "3");
        Assert.Equal(3, StartGamePanelLogic.GetCurrentSrvId());
    }

    /// <summary>The keyboard's text in a panel's input, once the panel has started (its buttons' listeners set).</summary>
    static void Type(string panel, string input, string text)
    {
        GameHost.TapLive(panel + "/" + input);
        GameObject.Find(panel + "/" + input).GetComponent<UIInput>().Type(text);
    }

    [Fact]
    public void RegistrationStopsOnATakenNameAndAccountLoginOnAWrongPassword()
    {
        Server server = GameHost.BootToLogin();
        GameServer.Player alice = server.World.Add("alice", "secret");
        List<int> shown = CoreJobs.ListenAlerts();

        // The first login panel's register: a taken name shows its message, and no login follows.
        GameHost.TapLive("FirstLoginPanel(Clone)/AccountRegBtn");
        Type("RegPanel(Clone)", "AccountInput", "alice");
        Type("RegPanel(Clone)", "PasswordInput1", "other");
        Type("RegPanel(Clone)", "PasswordInput2", "other");
        GameHost.TapLive("RegPanel(Clone)/RegBtn");
        Assert.True(GameHost.Frames(() => shown.Contains(210000004)));
        CoreJobs.TapBox(1);
        Assert.Equal(0, GameHost.Count(server, NetProtocol.CP_LOGIN_AC));

        // A free name registers and logs straight in, and the account is saved for the next start.
        Type("RegPanel(Clone)", "AccountInput", "bob");
        Type("RegPanel(Clone)", "PasswordInput1", "secret2");
        Type("RegPanel(Clone)", "PasswordInput2", "secret2");
        GameHost.TapLive("RegPanel(Clone)/RegBtn");
        Assert.True(GameHost.Frames(() => GameHost.Login.srvList.Count > 0));
        Assert.Equal(server.World.FindByName("bob").Uid, GameHost.Login.loginInfo.u_id);
        Assert.NotEqual(alice.Uid, GameHost.Login.loginInfo.u_id);
        Assert.Equal("Game", LoginDataMG.getValue("LoginMode"));
        Assert.True(GameHost.Frames(() => LoginDataMG.getValue("usename") == "bob" && GameObject.Find("RegPanel(Clone)") == null, 10));

        // The start panel's switch account, its account login: a wrong password shows its message and logs nobody in.
        GameHost.TapLive("StartGamePanel(Clone)/SwtichAcountBtn");
        GameHost.TapLive("NewMainLoginPanel(Clone)/GridLayer/AccountLoginBtn");
        Type("LoginPanel(Clone)", "AccountInput", "bob");
        Type("LoginPanel(Clone)", "PasswordInput", "wrong");
        GameHost.TapLive("LoginPanel(Clone)/LoginBtn");
        Assert.True(GameHost.Frames(() => shown.Contains(210000001)));
        CoreJobs.TapBox(1);
        Assert.Equal(1, GameHost.Count(server, NetProtocol.CP_GET_SRVLIST));

        // The right one logs in with the account, which the start then enters.
        Type("LoginPanel(Clone)", "PasswordInput", "secret2");
        GameHost.TapLive("LoginPanel(Clone)/LoginBtn");
        Assert.True(GameHost.Frames(() => GameHost.Count(server, NetProtocol.CP_GET_SRVLIST) == 2 && GameObject.Find("LoginPanel(Clone)") == null));
        GameHost.Tap("StartGamePanel(Clone)/StartGameBtn");
        Assert.True(GameHost.Frames(() => GameHost.Count(server, NetProtocol.CP_GET_ROLE) == 1));
        Assert.Equal(server.World.FindByName("bob").Ticket, GameHost.Login.loginInfo.ticket);
    }
}

/// <summary>Role: a new account gets its role, named at random, and its first hero.</summary>
[Collection("Engine")]
public class CoreRoleTests
{
    [Fact]
    public void ARefusedRoleNameGetsNoHeroesAndNamesAreChecked()
    {
        Server server = GameHost.BootToLogin();
        // Other roles hold every name that the random namer makes, so the stand-in refuses the new role's name.
        ICollection<RandomNameConfig> names = Singleton<ConfigMG>.Ins.m_RandomNameTable.GetConfig().Values;
        foreach (string name in names.SelectMany(first => names.Select(second => first.RandomName1 + second.RandomName2)))
            server.World.CreateRole(server.World.Add(name, "secret"), name);
        List<int> shown = CoreJobs.ListenAlerts();
        GameHost.GuestLogin();
        GameHost.Tap("StartGamePanel(Clone)/StartGameBtn");

        Assert.True(GameHost.Frames(() => GameHost.Count(server, NetProtocol.CP_CREATE_ROLE) == 1));
        GameHost.Frames(() => false, 30);
        Assert.Equal(0, GameHost.Count(server, NetProtocol.CP_GET_HEROS));
        Assert.False(GameHost.Login.IsFirstCreateHero);
        Assert.Contains(210000027, shown);

        Assert.Equal(CreateNameResult.TextError, LoginMG.hasCrossScriptRisk("ab"));
        Assert.Equal(CreateNameResult.TextError, LoginMG.hasCrossScriptRisk("no spaces"));
        Assert.Equal(CreateNameResult.TextKeyWord, LoginMG.hasCrossScriptRisk("mybadword1"));
    }
}

/// <summary>The platform parts and the login server's address from IPConfig.</summary>
[Collection("Engine")]
public class CorePlatformTests
{
    [Fact]
    public void TheLoginServerComesFromIPConfig()
    {
        GameHost.BootToLogin();
        ThirdPlatformLoginMG platform = (ThirdPlatformLoginMG)Singleton<GlobalMG>.Ins.m_IThirdPlatformLoginMG;
        // The platform's IPConfig row as the config database holds it (its fourth column is PlatformPortLogin).
        List<string> row = Singleton<DataBaseMG>.Ins.ReadFullTable(DatabaseType.ConfigDB, "IPConfig").Single(r => r[0] == "PlatformBaseInterface");

        Assert.Equal("PlatformBaseInterface", platform.GetPlatformType());
        Assert.Equal("origin", platform.GetCurrentPid());
        Assert.Equal("127.0.0.1", platform.GetCurrentPidLoginSrv().logicServIP);
        Assert.Equal(int.Parse(row[3]), platform.GetCurrentPidLoginSrv().logicServPort);
        Assert.Equal("StreamingAssets/Notice/", platform.GetUrlByStringType(StringType.NoticeURL));
    }
}

/// <summary>Screens through the UI factory, and the alert queue's rules.</summary>
[Collection("Engine")]
public class CoreUiTests
{
    [Fact]
    public void AlertsWaitForAScreenThatAllowsThemAndForTheOneShownToClose()
    {
        GameHost.BootToLogin();
        AlertMsgData alerts = BaseMonoMG<AlertMsgData>.Ins;
        // The messages in their rows' words (a sweep of a level not won) or in those of the Localication row of their key (Msg_NoArcadeRank).
        const string sweep = "Win this level before sweeping it.", net = "No one is ranked yet.";

        alerts.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData(210000084));
        Assert.Equal(new[] { sweep }, CoreJobs.Boxes());
        CoreJobs.TapBox(1);
        Assert.Empty(CoreJobs.Boxes());

        // One second-kind alert at a time: the next waits for the one shown to close.
        alerts.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopNormal, MsgAlertType.kMsgSecondAlert, new CombatEventData(210100121));
        alerts.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopNormal, MsgAlertType.kMsgSecondAlert, new CombatEventData(210000084));
        Assert.Equal(new[] { net }, CoreJobs.Boxes());
        CoreJobs.TapBox(1);
        Assert.Equal(new[] { sweep }, CoreJobs.Boxes());
        CoreJobs.TapBox(1);

        // The login screen allows no second-proviso alert: it waits until a screen that does is announced.
        alerts.addPopGameAlert(ProvisoAlertType.kProvisoTwoAlert, GameAlertType.kPopNormal, MsgAlertType.kMsgFristAlert, new CombatEventData(210100121));
        GameHost.Frames(() => false, 5);
        Assert.Empty(CoreJobs.Boxes());
        EventMG.SysEvent.PostEvent(SysEventType.UISys_EnableUI, PanelType.MainScene, null, EventHandleType.InUpdate);
        Assert.True(GameHost.Frames(() => CoreJobs.Boxes().SequenceEqual(new[] { net }), 200));
        CoreJobs.TapBox(1);

        // After a logout alert nothing else is shown.
        alerts.addPopGameAlert(ProvisoAlertType.kProvisoLogoutAlert, GameAlertType.kPopNormal, MsgAlertType.kMsgSecondAlert, new CombatEventData(210000043));
        alerts.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData(210000084));
        Assert.Equal(new[] { "You will be logged out." }, CoreJobs.Boxes());
    }

    [Fact]
    public void TheFactoryShowsAPrefabUnderTheUiRootAndTakesItAway()
    {
        GameHost.BootToLogin();
        GameObject panel = UiFactory.Ins.ShowModalUI(UiPrefabName.AnnouncementPanel, false, UIEffectType.None);
        Assert.Equal("AnnouncementPanel(Clone)", panel.name);
        Assert.Same(GameObject.Find("UI Root (2D)").transform, panel.transform.root);

        UiFactory.Ins.UnshowUI(panel, UIEffectType.None);
        GameHost.Frames(() => false, 2);
        Assert.Null(GameObject.Find("AnnouncementPanel(Clone)"));
    }
}

/// <summary>The player's currencies and energy from the server, and the server time.</summary>
[Collection("Engine")]
public class CorePlayerDataTests
{
    [Fact]
    public void ServerTimeFollowsTheHeartBeatAndTheServersTimeZone()
    {
        Server server = GameHost.BootToLogin();
        server.World.TimeZoneMinutesWest = 480;
        long before = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        GameHost.GuestLogin();
        GameHost.Tap("StartGamePanel(Clone)/StartGameBtn");

        // TimeMG's heart beat sets the clock from the server's reply; the logic server's login gives its time zone.
        Assert.True(GameHost.Frames(() => GameHost.Count(server, NetProtocol.CP_GET_ROLE) == 1));
        Assert.True(GameHost.Frames(() => TimeMG.Instance().getCurrentTime() >= before));
        Assert.InRange(TimeMG.Instance().getCurrentTime(), before, DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 2);
        Assert.Equal(480 * 60, TimeMG.Instance().getCurrentServerTime() - TimeMG.Instance().getCurrentTime());
    }

    [Fact]
    public void CurrenciesComeFromTheItemListAndEnergyFromItsUpdate()
    {
        // The role's bag holds 500 gold, no tokens and 42 energy: the menu's item load brings them.
        Server server = GameHost.EnterWithRole((s, p) =>
        {
            p.Items.Find(i => i.templateidx == s.World.GoldTid).itemnum = 500;
            p.Items.Find(i => i.templateidx == s.World.EnergyTid).itemnum = 42;
        });
        PlayDataControllerMG player = (PlayDataControllerMG)Singleton<GlobalMG>.Ins.m_PlayDataController;
        Assert.True(GameHost.Frames(() => player.GetCurrencyNum(ResourceType.GOLD) == 500 && player.GetCurrencyNum(ResourceType.ENERGY) == 42));
        Assert.Equal(0, player.GetCurrencyNum(ResourceType.TOKEN));
        Assert.True(player.GetResourceIsEnoughOrNot(ResourceType.GOLD, 500));
        Assert.False(player.GetResourceIsEnoughOrNot(ResourceType.GOLD, 501));
        Assert.False(player.GetResourceIsEnoughOrNot(ResourceType.TOKEN, 1));

        // The energy update gives the count the server holds and the time to its next point.
        GameServer.Player role = server.World.Players[GameHost.Login.loginInfo.u_id];
        lock (server.World)
            role.Items.Find(i => i.templateidx == server.World.EnergyTid).itemnum = 7;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_UPDATE_ENERGY, null);
        Assert.True(GameHost.Frames(() => player.GetCurrencyNum(ResourceType.ENERGY) == 7));
        Assert.Equal(server.World.EnergyRecover, Singleton<DataCenter>.Ins.m_PlayerData.energyRecverResidualtime);
        // An answer with errno 1602 still carries the count (an error the stand-in has no cause to give).
        server.Register(NetProtocol.CP_UPDATE_ENERGY, (body, session) =>
        {
            Energy_Response energy = new Energy_Response();
            energy.energynum = 9;
            // Its time to the next point as well: at 0 the menu's countdown adds a point at once.
            energy.energytime = server.World.EnergyRecover;
            return new KeyValuePair<ushort, object>(1602, energy);
        });
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_UPDATE_ENERGY, null);
        Assert.True(GameHost.Frames(() => player.GetCurrencyNum(ResourceType.ENERGY) == 9));
    }
}

/// <summary>Profile: corps level and role rename.</summary>
[Collection("Engine")]
public class CoreProfileTests
{
    [Fact]
    public void ACorpsLevelUpRaisesTheLevelAndOpensTheSystemsOfTheNewLevel()
    {
        Server server = GameHost.Boot();
        Assert.False(Singleton<SystemMG>.Ins.GetSystemIfOpen(MaimSceneMenuType.Guild));
        Assert.Equal(9101, DataCenter.Ins.m_NextOpendSystemData.ID);

        // As the level's victory screen reports the server's new corps level, experience and energy.
        NotificationMG.Ins.Broadcast<int, int, int>(AllEvent.Mercenary_Group_Lv_Up, 2, 30, 80);
        Assert.True(GameHost.Frames(() => Singleton<SystemMG>.Ins.GetSystemIfOpen(MaimSceneMenuType.Guild), 10));
        Assert.True(Singleton<SystemMG>.Ins.GetSystemIfOpen(MaimSceneMenuType.Coliseum));
        Assert.Equal(2, DataCenter.Ins.m_PlayerData._CorpsLevel);
        Assert.Equal(30, DataCenter.Ins.m_PlayerData._CorpsExp);
        // No system is left to open.
        Assert.Null(DataCenter.Ins.m_NextOpendSystemData);
        Singleton<PanelJumpMG>.Ins.JumpByConfigID(9101);
        Assert.NotNull(GameObject.Find("GuildRankingPanel(Clone)"));

        // A report of a lower level keeps the level.
        NotificationMG.Ins.Broadcast<int, int, int>(AllEvent.Mercenary_Group_Lv_Up, 1, 10, 80);
        Assert.Equal(2, DataCenter.Ins.m_PlayerData._CorpsLevel);
        Assert.Equal(10, DataCenter.Ins.m_PlayerData._CorpsExp);
    }
}

/// <summary>The main scene: entering it, and the systems it opens by corps level.</summary>
[Collection("Engine")]
public class CoreMainSceneTests
{
    [Fact]
    public void AReturningRoleTapsIntoTheMainSceneWhichShowsItsStateAndKeepsClosedSystemsShut()
    {
        // A role past its first battle, with gold, logs in by the guest and start taps; the stand-in answers the rest.
        Server server = GameHost.EnterWithRole((s, p) => p.Items.Find(i => i.templateidx == s.World.GoldTid).itemnum = 1234);
        Assert.True(GameHost.Frames(() => Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mainscene != null));
        Func<string, string> label = path => GameObject.Find("MainScene(Clone)/" + path).GetComponent<UILabel>().text;
        Assert.Equal("Oldhand", label("TopLeft/RoleName"));
        Assert.Equal("1", label("TopLeft/CropsLvLaber"));
        Assert.Equal("1234", label("States/Gold/Label"));
        // The energy as the stand-in's answer to the view's energy request gives it.
        Assert.True(GameHost.Frames(() => label("States/Energy/EnergyBarLaber").StartsWith("60/")));

        // The coliseum opens at corps level 2: its button shows the system's message and opens nothing.
        List<int> shown = CoreJobs.ListenAlerts();
        GameHost.Tap("MainScene(Clone)/Scene/Coliseum");
        Assert.True(GameHost.Frames(() => shown.Contains(210000121), 30));
        Assert.Equal(0, GameHost.Count(server, NetProtocol.CP_LOAD_ARENAROLEINFO));
        CoreJobs.TapBox(1);

        // Each lock shows the system that its button's tap asks for. At level 1 only the coliseum's shows; with one more
        // system closed by a row of a higher level, its button is refused with that row's message and shows locked too.
        const string grid = "RightTopMenu/HorizontalMoveContent/GridLayer/menuItem";
        Dictionary<string, MaimSceneMenuType> locks = new Dictionary<string, MaimSceneMenuType>
        {
            { "Scene/Kuangkeng", MaimSceneMenuType.Kuangkeng }, { "Scene/Jinjichang", MaimSceneMenuType.Jinjichang },
            { "Scene/Shilianchang", MaimSceneMenuType.Shilianchang }, { "Scene/WorldBoss", MaimSceneMenuType.WorldBoss },
            { "Scene/BenefitActivity", MaimSceneMenuType.Risk }, { "Scene/MysteryShop", MaimSceneMenuType.MysteryStore },
            { "Scene/BraveMaze", MaimSceneMenuType.BraveMaze }, { "Scene/RongLu", MaimSceneMenuType.Blacksmith },
            { "Scene/QiDao", MaimSceneMenuType.Prayer }, { "Scene/Yuanzheng", MaimSceneMenuType.Yuanzheng },
            { "Scene/Coliseum", MaimSceneMenuType.Coliseum }, { grid + "1/ItemBtn", MaimSceneMenuType.Role },
            { grid + "4/ItemBtn", MaimSceneMenuType.Friend }, { grid + "5/ItemBtn", MaimSceneMenuType.Rank },
            { grid + "6/ItemBtn", MaimSceneMenuType.Log }, { grid + "8/ItemBtn", MaimSceneMenuType.FinalSkill },
        };
        Func<string, bool> locked = path =>
        {
            Transform button = GameObject.Find("MainScene(Clone)/" + path).transform;
            return (button.FindChild("LockSprite") ?? button.FindChild("MenuLock(Clone)")).gameObject.activeSelf;
        };
        Assert.Equal(new[] { "Scene/Coliseum" }, locks.Keys.Where(locked));
        MercenaryConfig row = new MercenaryConfig();
        row.ID = 9199;
        row.Value = 10;
        row.GameEventID = 9102;
        row.MessageID = 210000084;
        Singleton<ConfigMG>.Ins.m_MercenaryTable.GetConfig().Add(row.ID, row);
        foreach (KeyValuePair<string, MaimSceneMenuType> button in locks.Where(l => l.Value != MaimSceneMenuType.Coliseum))
        {
            row.SystemID = (int)button.Value;
            Singleton<SystemMG>.Ins.Init();
            NewGuideMainScene.instance.Initialize();
            Assert.Equal(new[] { button.Key, "Scene/Coliseum" }, locks.Keys.Where(locked).OrderBy(k => k != button.Key));
            shown.Clear();
            GameHost.Tap("MainScene(Clone)/" + button.Key);
            Assert.True(GameHost.Frames(() => shown.Contains(210000084), 30), button.Key);
            CoreJobs.TapBox(1);
            GameHost.Frames(() => false, 20);
        }
        Singleton<ConfigMG>.Ins.m_MercenaryTable.GetConfig().Remove(row.ID);
        Singleton<SystemMG>.Ins.Init();

        // Prayer is open at level 1: its button asks for the role's prayers, and their answer opens the prayer panel.
        GameHost.Tap("MainScene(Clone)/Scene/QiDao");
        Assert.True(GameHost.Frames(() => GameObject.Find("PrayerPanel(Clone)") != null, 60));
    }
}
