using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using GameServer;
using Microsoft.Data.Sqlite;
using Net;
using UnityEngine;
using Xunit;

/// <summary>
/// Starts the program for a test as the host does: a fresh process's state, the Application folders on a new
/// temp folder and the built StreamingAssets, the game server's stand-in on 127.0.0.1 where IPConfig points, the boot
/// scene, then Main's start run frame by frame; and the player's steps of the login chain that the tests share.
/// </summary>
public static class GameHost
{
    static Server s_Server;

    /// <summary>
    /// Boots until <paramref name="until"/> holds; with none, as a player reaches the main menu (EnterWithRole), until
    /// the menu's loads are answered and its main scene shows.
    /// </summary>
    public static Server Boot(Func<bool> until = null, int maxFrames = 3000)
    {
        if (until == null)
        {
            Server menu = EnterWithRole();
            // The main scene's view is up once its Start has run.
            Assert.True(Frames(() => Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mainscene != null));
            return menu;
        }
        Reset();
        string folder = Path.Combine(Path.GetTempPath(), "gamehost-" + Guid.NewGuid().ToString("N"));
        string persistent = Path.Combine(folder, "persistent");
        Directory.CreateDirectory(persistent);
        s_Server = new Server(0);
        s_Server.Start();
        string streaming = Path.Combine(folder, "StreamingAssets");
        CopyStreamingAssets(Path.Combine(AppContext.BaseDirectory, "StreamingAssets"), streaming, s_Server.Port);
        string assets = Path.Combine(FindRoot(), "003_DragonBone");
        Directory.SetCurrentDirectory(AppContext.BaseDirectory);
        EngineLoop.SetPaths(persistent, streaming, Path.Combine(assets, "Resources"));
        Program.BuildBootScene("Android", "1.0", 0);
        Frames(until, maxFrames);
        return s_Server;
    }

    public static GameLoginLogicData Login { get { return Singleton<DataCenter>.Ins.mGameLoginLogicData; } }

    public static bool InState(GameState state)
    {
        return Singleton<GameStateMG>.Ins.getCurrentGameState() == state;
    }

    /// <summary>The login screen of a first start, its buttons live.</summary>
    public static Server BootToLogin()
    {
        return Boot(() => InState(GameState.LOGIN_STATE) && GameObject.Find("FirstLoginPanel(Clone)/VisitBtn") != null
            && UIEventListener.Get(GameObject.Find("FirstLoginPanel(Clone)/VisitBtn")).onClick != null);
    }

    public static void Tap(string path)
    {
        UICamera.Click(HostInput.Find(null, path));
    }

    /// <summary>Taps a button as a player's tap would find it: shown, its scripts' Start run (two frames), its listener
    /// (where it has one) answering the tap's press, select or click, and its collider (where it has one) on.</summary>
    public static void TapLive(string path)
    {
        Assert.True(Frames(() => GameObject.Find(path) != null, 900), path);
        Frames(() => false, 2);
        Assert.True(Frames(() =>
        {
            GameObject go = GameObject.Find(path);
            UIEventListener l = go == null ? null : go.GetComponent<UIEventListener>();
            return go != null && (l == null || l.onPress != null || l.onSelect != null || l.onClick != null) && (go.collider == null || go.collider.enabled);
        }, 900), path);
        Tap(path);
    }

    /// <summary>Guest login as the player taps it, until the server list has come.</summary>
    public static void GuestLogin()
    {
        Tap("FirstLoginPanel(Clone)/VisitBtn");
        Assert.True(Frames(() => Login.srvList.Count > 0));
    }

    /// <summary>Gives the logged-in account a role past the first level (newbies 1, as its end sets it), with the start hero.</summary>
    public static GameServer.Player GiveRole(Server server, string name)
    {
        GameServer.Player p = server.World.Players[Login.loginInfo.u_id];
        server.World.CreateRole(p, name);
        p.Role.newbies = 1;
        return p;
    }

    /// <summary>
    /// A guest whose account has a role past the first level (and what <paramref name="setup"/> adds on the server) logs
    /// in and enters the main menu, until its first loads went out.
    /// </summary>
    public static Server EnterWithRole(Action<Server, GameServer.Player> setup = null)
    {
        Server server = BootToLogin();
        GuestLogin();
        GameServer.Player p = GiveRole(server, "Oldhand");
        if (setup != null)
            setup(server, p);
        Tap("StartGamePanel(Clone)/StartGameBtn");
        Assert.True(Frames(() => InState(GameState.MENU_STATE) && Count(server, NetProtocol.CP_LOAD_TASK) == 1));
        return server;
    }

    public static int Count(Server server, NetProtocol cmd)
    {
        return server.Received.Count(r => r.Key == cmd);
    }

    /// <summary>The exceptions (message and stack) that scripts threw while the steps ran.</summary>
    public static List<string> Thrown(Action steps)
    {
        List<string> thrown = new List<string>();
        Action<string, string, LogType> onLog = (m, st, t) => { if (t == LogType.Exception) thrown.Add(m + st); };
        Debug.logged += onLog;
        try { steps(); }
        finally { Debug.logged -= onLog; }
        return thrown;
    }

    /// <summary>Runs frames until the request reached the stand-in and the replies so far are handled; gives the last one sent.</summary>
    public static T Sent<T>(Server server, NetProtocol cmd) where T : new()
    {
        Assert.True(Frames(() => Count(server, cmd) > 0, 3000), cmd + " not sent");
        Settle(server);
        return Server.Read<T>(server.Received.Last(r => r.Key == cmd).Value);
    }

    /// <summary>
    /// Runs frames until the replies to what was sent so far are handled: the client sends one request at a time, so a
    /// heart beat sent now reaches the server only after the earlier replies came back.
    /// </summary>
    public static void Settle(Server server)
    {
        int beats = Count(server, NetProtocol.CP_HEART_BEAT);
        BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_HEART_BEAT);
        Assert.True(Frames(() => Count(server, NetProtocol.CP_HEART_BEAT) > beats, 3000));
        Frames(() => false, 10);
    }

    /// <summary>A new process's state: no scene objects, no scheduled work, the game's statics as first loaded.</summary>
    public static void Reset()
    {
        if (s_Server != null)
            s_Server.Stop();
        s_Server = null;
        EngineLoop.Reset();
        ResetStatics();
    }

    /// <summary>Steps frames until the condition holds or the frames run out; returns the condition.</summary>
    public static bool Frames(Func<bool> until, int max = 600)
    {
        for (int i = 0; i < max; i++)
        {
            if (until())
                return true;
            EngineLoop.Step();
            // The socket threads get their turn between frames.
            System.Threading.Thread.Sleep(1);
        }
        return until();
    }

    /// <summary>
    /// What a new process would hold: every static field of the game's and the stand-ins' classes (and of the
    /// generic classes as the code closes them, e.g. EventCenter&lt;NetProtocol&gt;) back to its initial value (class
    /// constructors run again), and every Singleton's instance dropped.
    /// </summary>
    static readonly HashSet<Type> s_Types = StaticTypes();

    static HashSet<Type> StaticTypes()
    {
        Assembly[] assemblies = { typeof(Main).Assembly, typeof(UICamera).Assembly, typeof(Holoville.HOTween.HOTween).Assembly };
        HashSet<Type> types = new HashSet<Type>();
        foreach (Assembly assembly in assemblies)
        {
            foreach (Type type in assembly.GetTypes())
            {
                types.Add(type);
                foreach (MemberInfo member in type.GetMembers(BindingFlags.Static | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    Type used = member is FieldInfo f ? f.FieldType : member is PropertyInfo p ? p.PropertyType : member is MethodInfo m ? m.ReturnType : null;
                    if (used != null && used.IsConstructedGenericType && !used.ContainsGenericParameters && Array.IndexOf(assemblies, used.Assembly) >= 0)
                        types.Add(used);
                }
            }
        }
        return types;
    }

    static void ResetStatics()
    {
        foreach (Type type in s_Types)
        {
            if (type.ContainsGenericParameters)
                continue;
            foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                if (!field.IsLiteral && !field.IsInitOnly)
                    field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
            }
            if (type.TypeInitializer != null)
                RunClassConstructor(type);
            if (type.IsClass && !type.IsAbstract && type.GetConstructor(Type.EmptyTypes) != null)
                typeof(Singleton<>).MakeGenericType(type).GetMethod("Depose").Invoke(null, null);
            if (type.BaseType != null && type.BaseType.IsGenericType && type.BaseType.GetGenericTypeDefinition() == typeof(BaseMonoMG<>))
                type.BaseType.GetField("m_Ins", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
        }
    }

    /// <summary>Runs a class constructor again (reflection's Invoke of a type initializer does nothing).</summary>
    static void RunClassConstructor(Type type)
    {
        DynamicMethod rerun = new DynamicMethod("rerun", null, Type.EmptyTypes, type.Module, true);
        ILGenerator il = rerun.GetILGenerator();
        il.Emit(OpCodes.Call, type.TypeInitializer);
        il.Emit(OpCodes.Ret);
        rerun.Invoke(null, null);
    }

    /// <summary>
    /// The built StreamingAssets, with the IPConfig setting pointed at this boot's stand-in (a free port on
    /// 127.0.0.1, so that runs side by side don't meet).
    /// </summary>
    static void CopyStreamingAssets(string from, string to, int port)
    {
        foreach (string file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
        {
            string target = Path.Combine(to, Path.GetRelativePath(from, file));
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            File.Copy(file, target);
        }
        string db = Path.Combine(to, "Database", "Database.bytes");
        string temp = db + ".sqlite";
        File.WriteAllBytes(temp, ZlibCompression.DecompressByteArray(EnDecryption.DecryptDESByte(File.ReadAllBytes(db), EnDecryption.EncryptKey)));
        using (SqliteConnection connection = new SqliteConnection("Data Source=" + temp + ";Pooling=False"))
        {
            connection.Open();
            SqliteCommand command = connection.CreateCommand();
            command.CommandText = "UPDATE IPConfig SET PlatformPortLogin = $port";
            command.Parameters.AddWithValue("$port", port);
            command.ExecuteNonQuery();
        }
        File.WriteAllBytes(db, EnDecryption.EncryptDESByte(ZlibCompression.CompressByteArray(File.ReadAllBytes(temp)), EnDecryption.EncryptKey));
        File.Delete(temp);
    }

    public static string FindRoot()
    {
        for (DirectoryInfo d = new DirectoryInfo(AppContext.BaseDirectory); d != null; d = d.Parent)
        {
            if (File.Exists(Path.Combine(d.FullName, "Game.sln")))
                return d.FullName;
        }
        throw new DirectoryNotFoundException("Game.sln");
    }

    /// <summary>The player's drag from one shown object to another (paths as Tap takes them), through the touches that
    /// the game reads from Input, a frame each.</summary>
    public static void Drag(string fromPath, string toPath)
    {
        foreach (Touch[] touches in HostInput.DragTouches(GameObject.Find(fromPath), GameObject.Find(toPath)))
        {
            Input.SetTouches(touches);
            EngineLoop.Step();
        }
        Input.SetTouches();
    }
}
