using System;
using ClientProtocol;
using GameServer;
using Net;
using UnityEngine;
using Xunit;

/// <summary>
/// Network and protocol (job I4): the program's own NetMG/FENNENIANet against the game server's
/// stand-in on 127.0.0.1, frames driven by the engine loop.
/// </summary>
public class NetworkTests : IDisposable
{
    // The start's login state connects the main link to the stand-in (IPConfig points at it).
    readonly Server m_Server = GameHost.Boot(() => Singleton<GameStateMG>.Ins.getCurrentGameState() == GameState.LOGIN_STATE);

    public void Dispose()
    {
        GameHost.Reset();
    }

    [Fact]
    public void HeartBeatGoesOutAndItsReplySetsTheClock()
    {
        long before = DateTimeOffset.UtcNow.ToUnixTimeSeconds();

        // TimeMG sends CP_HEART_BEAT on its first frame; CP_HEART_BEAT_Handler hands the reply to it.
        TimeMG clock = TimeMG.Instance();
        RunUntil(() => clock.getCurrentTime() >= before);

        Assert.Contains(m_Server.Received, r => r.Key == NetProtocol.CP_HEART_BEAT && r.Value == null);
        Assert.InRange(clock.getCurrentTime(), before, DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 2);
    }

    [Fact]
    public void ReplyWithAnErrorNumberChangesNothingAndTheNextRequestGoesOut()
    {
        m_Server.Register(NetProtocol.CP_HEART_BEAT, (body, session) => Server.Error(7));
        int updates = 0;
        Callback<HeartBeat_Response> onUpdate = r => updates++;
        Singleton<NotificationMG>.Ins.AddListener<HeartBeat_Response>(AllEvent.Time_Update, onUpdate);

        int sent = m_Server.Received.FindAll(r => r.Key == NetProtocol.CP_HEART_BEAT).Count;
        // The main link sends one request at a time: the second waits for the reply to the first.
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_HEART_BEAT, null);
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_HEART_BEAT, null);
        RunUntil(() => m_Server.Received.FindAll(r => r.Key == NetProtocol.CP_HEART_BEAT).Count == sent + 2);
        for (int i = 0; i < 10; i++)
            EngineLoop.Step();
        Singleton<NotificationMG>.Ins.RemoveListener<HeartBeat_Response>(AllEvent.Time_Update, onUpdate);

        Assert.Equal(sent + 2, m_Server.Received.FindAll(r => r.Key == NetProtocol.CP_HEART_BEAT).Count);
        Assert.Equal(0, updates);
    }

    /// <summary>Runs frames until the condition holds, giving the socket threads time between frames.</summary>
    static void RunUntil(Func<bool> done)
    {
        DateTime end = DateTime.UtcNow.AddSeconds(10);
        while (!done() && DateTime.UtcNow < end)
        {
            EngineLoop.Step();
            System.Threading.Thread.Sleep(5);
        }
        Assert.True(done(), "timed out");
    }
}
