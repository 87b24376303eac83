using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
using GameServer;
using Microsoft.Data.Sqlite;
using UnityEngine;

/// <summary>
/// Starts the program for a test as the host does: a fresh process's state, the Application folders on a new
/// temp folder and the built StreamingAssets, the game server's stand-in on 127.0.0.1 where IPConfig points, the boot
/// scene, then Main's start run frame by frame.
/// </summary>
public static class GameHost
{
    static Server s_Server;

    public static Server Boot(Func<bool> until = null, int maxFrames = 3000)
    {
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
        EngineLoop.SetPaths(assets, persistent, streaming, Path.Combine(assets, "Resources"));
        Program.BuildBootScene("Android", "1.0", 0);
        Frames(until ?? (() => Singleton<GameStateMG>.Ins.getCurrentGameState() == GameState.MENU_STATE), maxFrames);
        return s_Server;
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
            if (i % 10 == 0)
                System.Threading.Thread.Sleep(1);
        }
        return until();
    }

    /// <summary>
    /// What a new process would hold: every static field of the game's and the stand-ins' classes (and of the
    /// generic classes as the code closes them, e.g. EventCenter&lt;NetProtocol&gt;) back to its initial value (class
    /// constructors run again), and every Singleton's instance dropped.
    /// </summary>
    static void ResetStatics()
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
        foreach (Type type in types)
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

    static string FindRoot()
    {
        for (DirectoryInfo d = new DirectoryInfo(AppContext.BaseDirectory); d != null; d = d.Parent)
        {
            if (File.Exists(Path.Combine(d.FullName, "Game.sln")))
                return d.FullName;
        }
        throw new DirectoryNotFoundException("Game.sln");
    }
}
