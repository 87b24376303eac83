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
/// Area (a): login, role, profile, main scene, settings and the frame around them (platform login and IP
/// config, UI factory and alerts, player data and server time), each through the program's own panels,
/// managers and handlers against the game server's stand-in.
/// </summary>
static class CoreJobs
{
    public static GameLoginLogicData Login { get { return Singleton<DataCenter>.Ins.mGameLoginLogicData; } }

    /// <summary>The login screen of a first start, its connection to the login server made.</summary>
    public static Server BootToLogin()
    {
        Server server = GameHost.Boot(() => Singleton<GameStateMG>.Ins.getCurrentGameState() == GameState.LOGIN_STATE
            && GameObject.Find("FirstLoginPanel(Clone)") != null);
        GameHost.Frames(() => false, 30);
        return server;
    }

    public static void Tap(string path)
    {
        UICamera.Click(GameObject.Find(path));
    }

    public static int Count(Server server, NetProtocol cmd)
    {
        return server.Received.Count(r => r.Key == cmd);
    }

    /// <summary>Guest login as the player taps it, until the server list has come.</summary>
    public static void GuestLogin(Server server)
    {
        Tap("FirstLoginPanel(Clone)/VisitBtn");
        Assert.True(GameHost.Frames(() => Login.srvList.Count > 0));
    }

    /// <summary>Gives the logged-in account a role past the first level, with the configured start hero.</summary>
    public static GameServer.Player GiveRole(Server server, string name)
    {
        GameServer.Player p = server.World.Players[Login.loginInfo.u_id];
        server.World.StartHeroTid = 100100001;
        server.World.CreateRole(p, name);
        p.Role.newbies = 2;
        return p;
    }

    /// <summary>Collects the message ids of the one-message popups that the alert queue shows.</summary>
    public static List<int> ListenAlerts()
    {
        List<int> shown = new List<int>();
        Singleton<NotificationMG>.Ins.AddListener<int, MsgPanelBoxDelegate, MsgPanelBoxDelegate>(AllEvent.Popup_One_Message, (id, ok, cancel) => shown.Add(id));
        return shown;
    }
}

/// <summary>F1: guest and account login, registration, server list and selection.</summary>
[Collection("Engine")]
public class LoginJobTests
{
    [Fact]
    public void GuestLoginListsTheServersAndStartLogsIntoTheLogicServer()
    {
        Server server = CoreJobs.BootToLogin();

        CoreJobs.GuestLogin(server);
        GameServer.Player guest = server.World.Players.Values.Single();
        Assert.Equal(guest.Uid, CoreJobs.Login.loginInfo.u_id);
        Assert.Equal("Visitor", LoginDataMG.getValue("LoginMode"));
        Assert.True(GameHost.Frames(() => GameObject.Find("FirstLoginPanel(Clone)") == null, 10));
        Assert.Equal(1, CoreJobs.Login.logicSrvInfo.logicServId);

        CoreJobs.Tap("StartGamePanel(Clone)/StartGameBtn");
        Assert.True(GameHost.Frames(() => CoreJobs.Count(server, NetProtocol.CP_GET_ROLE) == 1));
        Assert.Equal(guest.Ticket, CoreJobs.Login.loginInfo.ticket);
        Assert.Equal(server.Port, CoreJobs.Login.logicSrvInfo.logicServPort);
        Assert.Equal("1", LoginDataMG.getValue("srv_sid"));
    }

    [Fact]
    public void AccountLoginStopsOnAWrongPasswordAndRegistrationOnATakenName()
    {
        Server server = CoreJobs.BootToLogin();
        GameServer.Player alice = server.World.Add("alice", "secret");
        CoreJobs.Login.loginInfo.useName = "alice";
        CoreJobs.Login.loginInfo.password = "wrong";

        Singleton<GlobalMG>.Ins.m_LoginControl.AccountLogin();
        Assert.True(GameHost.Frames(() => CoreJobs.Count(server, NetProtocol.CP_LOGIN_AC) == 1));
        GameHost.Frames(() => false, 30);
        Assert.Equal(0, CoreJobs.Count(server, NetProtocol.CP_GET_SRVLIST));
        Assert.Equal(0, CoreJobs.Login.loginInfo.u_id);

        // As the registration panel sends it: the name is taken, so no login follows.
        Register_Request taken = new Register_Request();
        taken.username = "alice";
        taken.password = "other";
        BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_REGISTER_AC, taken);
        Assert.True(GameHost.Frames(() => CoreJobs.Count(server, NetProtocol.CP_REGISTER_AC) == 1));
        GameHost.Frames(() => false, 30);
        Assert.Equal(1, CoreJobs.Count(server, NetProtocol.CP_LOGIN_AC));

        // A free name registers and logs straight in, and the account is saved for the next start.
        CoreJobs.Login.loginInfo.useName = "bob";
        CoreJobs.Login.loginInfo.password = "secret2";
        Register_Request free = new Register_Request();
        free.username = "bob";
        free.password = "secret2";
        BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_REGISTER_AC, free);
        Assert.True(GameHost.Frames(() => CoreJobs.Login.srvList.Count > 0));
        Assert.Equal(server.World.FindByName("bob").Uid, CoreJobs.Login.loginInfo.u_id);
        Assert.NotEqual(alice.Uid, CoreJobs.Login.loginInfo.u_id);
        Assert.Equal("Game", LoginDataMG.getValue("LoginMode"));
        Assert.True(GameHost.Frames(() => LoginDataMG.getValue("usename") == "bob", 10));
    }
}

/// <summary>F2: a new account gets its role, named at random, and its first hero.</summary>
[Collection("Engine")]
public class RoleJobTests
{
    [Fact]
    public void AnAccountWithoutARoleCreatesOneWithARandomNameAndGetsItsHero()
    {
        Server server = CoreJobs.BootToLogin();
        server.World.StartHeroTid = 100100001;
        CoreJobs.GuestLogin(server);
        CoreJobs.Tap("StartGamePanel(Clone)/StartGameBtn");

        Assert.True(GameHost.Frames(() => CoreJobs.Count(server, NetProtocol.CP_GET_HEROS) == 1));
        CreateRole_Request sent = Server.Read<CreateRole_Request>(server.Received.First(r => r.Key == NetProtocol.CP_CREATE_ROLE).Value);
        Assert.Equal(CreateNameResult.OK, LoginMG.hasCrossScriptRisk(sent.name));
        Assert.True(GameHost.Frames(() => Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mAllheroList.list.Count == 1));
        Assert.Equal(sent.name, Singleton<DataCenter>.Ins.m_PlayerData.PlayerName);
        Assert.Equal(100100001, Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mAllheroList.list[0].herotid);
    }

    [Fact]
    public void ARefusedRoleNameGetsNoHeroesAndNamesAreChecked()
    {
        Server server = CoreJobs.BootToLogin();
        server.Register(NetProtocol.CP_CREATE_ROLE, (body, session) => Server.Error(1053));
        CoreJobs.GuestLogin(server);
        CoreJobs.Tap("StartGamePanel(Clone)/StartGameBtn");

        Assert.True(GameHost.Frames(() => CoreJobs.Count(server, NetProtocol.CP_CREATE_ROLE) == 1));
        GameHost.Frames(() => false, 30);
        Assert.Equal(0, CoreJobs.Count(server, NetProtocol.CP_GET_HEROS));
        Assert.False(CoreJobs.Login.IsFirstCreateHero);

        Assert.Equal(CreateNameResult.TextError, LoginMG.hasCrossScriptRisk("ab"));
        Assert.Equal(CreateNameResult.TextError, LoginMG.hasCrossScriptRisk("no spaces"));
        Assert.Equal(CreateNameResult.TextKeyWord, LoginMG.hasCrossScriptRisk("mybadword1"));
    }
}
