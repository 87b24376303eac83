using System;
using System.IO;
using ClientProtocol;
using GameServer;
using Microsoft.Data.Sqlite;
using Net;
using UnityEngine;
using Xunit;

/// <summary>
/// Network and protocol (job I4): the program's own NetMG/FENNENIANet against the game server's
/// stand-in on 127.0.0.1, frames driven by the engine loop.
/// </summary>
public class NetworkTests : IDisposable
{
    readonly string m_Dir;
    readonly Server m_Server;

    public NetworkTests()
    {
        m_Dir = Path.Combine(Path.GetTempPath(), "nettest-" + Guid.NewGuid().ToString("N"));
        string persistent = Path.Combine(m_Dir, "persistent");
        Directory.CreateDirectory(Path.Combine(persistent, "GameData"));
        GameHost.Reset();
        EngineLoop.SetPaths(m_Dir, persistent, Path.Combine(m_Dir, "StreamingAssets"), Path.Combine(m_Dir, "Resources"));

        // The config database as DataBaseMG opens it (SQLite, zlib, DES), holding the settings the
        // network code reads (ConfigMG keeps a table once read, so these are read only if no test
        // read them before).
        WriteConfigDB(Path.Combine(persistent, "GameData", "Database.bytes"),
            "CREATE TABLE Setting (Key TEXT, Value TEXT);" +
            "INSERT INTO Setting VALUES ('SendAndRecvTime', '30'), ('ChatRefreshCD', '60'), ('ShowHeadNetDelay', '1000');");
        DataBaseMG.Ins.closeSqlConnection(DatabaseType.ConfigDB);

        BuildNetBusyPanel();
        m_Server = new Server(0);
        m_Server.Start();
    }

    /// <summary>
    /// The network-busy overlay (prefab Prefab/UI/LoadPanel/NetBusyPanel, engine content not in the
    /// tree) with the parts its inspector links; LoadingSpin.Ins finds it by name, and the
    /// connection events show and hide it.
    /// </summary>
    static void BuildNetBusyPanel()
    {
        GameObject panel = new GameObject("NetBusyPanel");
        LoadingSpin spin = panel.AddComponent<LoadingSpin>();
        spin.m_MainNode = Child(panel, "Main");
        spin.m_DetailNode = Child(panel, "Detail");
        spin.m_LetterlNode = Child(panel, "Letter");
        spin.m_Detail = Child(spin.m_DetailNode, "Text").AddComponent<UISprite>();
        for (int i = 0; i < spin.m_Chars.Length; i++)
            spin.m_Chars[i] = Child(spin.m_LetterlNode, "Char" + i).AddComponent<UISprite>();
        spin.m_BlockInput = Child(panel, "Block").AddComponent<BlockInputScript>();
    }

    static GameObject Child(GameObject parent, string name)
    {
        GameObject go = new GameObject(name);
        go.transform.parent = parent.transform;
        return go;
    }

    public void Dispose()
    {
        m_Server.Stop();
        EngineLoop.Reset();
        DataBaseMG.Ins.closeSqlConnection(DatabaseType.ConfigDB);
        Directory.Delete(m_Dir, true);
    }

    [Fact]
    public void HeartBeatGoesOutAndItsReplySetsTheClock()
    {
        long before = DateTimeOffset.UtcNow.ToUnixTimeSeconds();

        BaseMonoMG<NetMG>.Ins.StartConnect("127.0.0.1", m_Server.Port);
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

        BaseMonoMG<NetMG>.Ins.StartConnect("127.0.0.1", m_Server.Port);
        // The main link sends one request at a time: the second waits for the reply to the first.
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_HEART_BEAT, null);
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_HEART_BEAT, null);
        RunUntil(() => m_Server.Received.Count == 2);
        for (int i = 0; i < 10; i++)
            EngineLoop.Step();
        Singleton<NotificationMG>.Ins.RemoveListener<HeartBeat_Response>(AllEvent.Time_Update, onUpdate);

        Assert.Equal(2, m_Server.Received.FindAll(r => r.Key == NetProtocol.CP_HEART_BEAT).Count);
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

    static void WriteConfigDB(string target, string sql)
    {
        string file = Path.Combine(Path.GetDirectoryName(target), "config.sqlite");
        using (SqliteConnection db = new SqliteConnection("Data Source=" + file + ";Pooling=False"))
        {
            db.Open();
            SqliteCommand command = db.CreateCommand();
            command.CommandText = sql;
            command.ExecuteNonQuery();
        }
        byte[] bytes = ZlibCompression.CompressByteArray(File.ReadAllBytes(file));
        File.WriteAllBytes(target, EnDecryption.EncryptDESByte(bytes, EnDecryption.EncryptKey));
    }
}
