using System;
using System.Collections.Generic;
using ClientProtocol;
using GameServer;
using Net;
using Xunit;

/// <summary>
/// Network and protocol: the program's own NetMG/FENNENIANet against the game server's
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
        // No role is logged in yet, so the stand-in refuses the energy update with an error number.
        int updates = 0;
        Callback onUpdate = () => updates++;
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.Energy_Update, onUpdate);

        // The main link sends one request at a time: the heart beat goes out once the energy update's reply is handled.
        // (The game's own timed heart beats may go out too, so the order on the stand-in tells.)
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_UPDATE_ENERGY, null);
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_HEART_BEAT, null);
        Assert.True(GameHost.Frames(() =>
        {
            List<KeyValuePair<NetProtocol, byte[]>> received = m_Server.Received;
            int update = received.FindIndex(r => r.Key == NetProtocol.CP_UPDATE_ENERGY);
            return update >= 0 && received.FindLastIndex(r => r.Key == NetProtocol.CP_HEART_BEAT) > update;
        }));
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Energy_Update, onUpdate);

        Assert.Equal(1, GameHost.Count(m_Server, NetProtocol.CP_UPDATE_ENERGY));
        Assert.Equal(0, Singleton<GlobalMG>.Ins.m_PlayDataController.GetCurrencyNum(ResourceType.ENERGY));
        Assert.Equal(0, updates);
    }

    [Fact]
    public void APushThatArrivesInPiecesShorterThanAHeaderIsHandledOnceWhole()
    {
        // The main link is up once a first heart beat has had its reply.
        GameHost.Settle(m_Server);
        // The game's own timed heart beats may come back meanwhile, with the stand-in's clock.
        List<long> times = new List<long>();
        Callback<HeartBeat_Response> onBeat = r => times.Add(r.srv_time);
        Singleton<NotificationMG>.Ins.AddListener<HeartBeat_Response>(AllEvent.Time_Update, onBeat);
        HeartBeat_Response beat = new HeartBeat_Response();
        beat.srv_time = 1700000000;
        byte[] body = null;
        ProtoBuf.SerializerFunc.Serialize<object>(ref body, beat);
        byte[] packet = new byte[Server.HeadLength + body.Length];
        BitConverter.GetBytes((ushort)body.Length).CopyTo(packet, 0);
        BitConverter.GetBytes((ushort)NetProtocol.CP_HEART_BEAT).CopyTo(packet, 2);
        // The stand-in pushes a heart beat (index 0) as two writes, each shorter than the 16-byte header.
        Session session;
        lock (m_Server.Sessions)
            session = m_Server.Sessions[m_Server.Sessions.Count - 1];
        BitConverter.GetBytes(session.Id).CopyTo(packet, 8);
        body.CopyTo(packet, Server.HeadLength);
        // The lock holds the stand-in's own replies back until the push is whole.
        lock (session.Stream)
        {
            session.Stream.Write(packet, 0, 10);
            GameHost.Frames(() => false, 20);
            session.Stream.Write(packet, 10, packet.Length - 10);
        }
        Assert.True(GameHost.Frames(() => times.Contains(1700000000), 100));
        GameHost.Frames(() => false, 20);
        Singleton<NotificationMG>.Ins.RemoveListener<HeartBeat_Response>(AllEvent.Time_Update, onBeat);
        Assert.Single(times, 1700000000L);
    }
}
