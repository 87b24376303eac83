using System;
using ClientProtocol;
using GameServer;
using Net;
using Xunit;

/// <summary>
/// Network and protocol (job I4): the program's own NetMG/FENNENIANet against the game server's
/// stand-in on 127.0.0.1, frames driven by the engine loop.
/// </summary>
public class NetworkTests : IDisposable
{
    // The start's login state connects the main link to the stand-in (IPConfig points at it).
    readonly Server m_Server = GameHost.BootToLogin();

    public void Dispose()
    {
        GameHost.Reset();
    }

    [Fact]
    public void ReplyWithAnErrorNumberChangesNothingAndTheNextRequestGoesOut()
    {
        m_Server.Register(NetProtocol.CP_HEART_BEAT, (body, session) => Server.Error(7));
        int updates = 0;
        Callback<HeartBeat_Response> onUpdate = r => updates++;
        Singleton<NotificationMG>.Ins.AddListener<HeartBeat_Response>(AllEvent.Time_Update, onUpdate);

        int sent = GameHost.Count(m_Server, NetProtocol.CP_HEART_BEAT);
        // The main link sends one request at a time: the second waits for the reply to the first.
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_HEART_BEAT, null);
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_HEART_BEAT, null);
        Assert.True(GameHost.Frames(() => GameHost.Count(m_Server, NetProtocol.CP_HEART_BEAT) == sent + 2));
        GameHost.Frames(() => false, 10);
        Singleton<NotificationMG>.Ins.RemoveListener<HeartBeat_Response>(AllEvent.Time_Update, onUpdate);

        Assert.Equal(sent + 2, GameHost.Count(m_Server, NetProtocol.CP_HEART_BEAT));
        Assert.Equal(0, updates);
    }
}
