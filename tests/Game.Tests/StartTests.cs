using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// Start and game states, resource update check and asset loading: the boot scene's
/// objects as the host builds them, frames driven by the engine loop, the data folder a temp folder; the
/// resources and databases are the ones beside the code (StreamingAssets of this test's output, built
/// from the SQL, see Game.Tests.csproj).
/// </summary>
[Collection("Engine")]
public class StartTests : IDisposable
{
    readonly string m_Root;
    readonly string m_Persistent;

    public StartTests()
    {
        m_Root = GameHost.FindRoot();
        m_Persistent = Path.Combine(Path.GetTempPath(), "starttest-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(m_Persistent);
        // platformStr names the update folder relative to the program's folder (the host runs from there);
        // without it the update check would fail over to the addresses written in the code, so the test
        // stops here instead.
        Directory.SetCurrentDirectory(AppContext.BaseDirectory);
        Assert.True(File.Exists(Path.Combine("StreamingAssets", "Version.txt")), "StreamingAssets/Version.txt beside the tests");
        GameHost.Reset();
        SetPaths(Path.Combine(m_Root, "003_DragonBone", "Resources"));
    }

    void SetPaths(string resources)
    {
        EngineLoop.SetPaths(m_Persistent, Path.Combine(AppContext.BaseDirectory, "StreamingAssets"), resources);
    }

    /// <summary>As the player closes: OnApplicationQuit (GlobalMG.Release, cleanAllGameState), then a fresh process.</summary>
    public void Dispose()
    {
        EngineLoop.Quit();
        EngineLoop.Reset();
        Singleton<GameStateMG>.Depose();
        DataBaseMG.Ins.closeSqlConnection(DatabaseType.ConfigDB);
        DataBaseMG.Ins.closeSqlConnection(DatabaseType.UserDB);
        Directory.Delete(m_Persistent, true);
    }

    static GameObject BootUiRoot()
    {
        GameObject uiRoot = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("ReservedResource/Prefab/UI Root (2D)"));
        uiRoot.name = "UI Root (2D)";
        return uiRoot;
    }

    [Fact]
    public void MainStartsTheSplashAndReachesTheLoginState()
    {
        GameHost.Boot(() => GameObject.Find("StartGamePanel(Clone)") != null, 600);

        Assert.Equal(GameState.LOGIN_STATE, Singleton<GameStateMG>.Ins.getCurrentGameState());
        // SC_Login has loaded in place of the boot scene, whose VersionNsLogic nothing keeps.
        Assert.Null(GameObject.Find("VersionNsLogic"));
        Assert.NotNull(GameObject.Find("StartGamePanel(Clone)").GetComponent<StartGamePanelLogic>());
        // No saved user: the login state offers the first-login choices.
        Assert.NotNull(GameObject.Find("FirstLoginPanel(Clone)"));
        Assert.True(File.Exists(Path.Combine(Application.persistentDataPath, "GameData", "Database.bytes")));
    }

    [Fact]
    public void UpdateCheckWithTheLocalVersionFinishesAndPrefabsComeFromResources()
    {
        BootUiRoot();
        // As SplashGameState does first: the platform parts, whose platformStr names the update folder.
        PlatformMG.Ins.IntializePlatformMG();
        Assert.Equal("StreamingAssets/", PlatformMG.Ins.GetUpdataResourceUrl());
        DynamicResourceMG.Ins.SetVersionNs("Android", "1.0", 0);
        DynamicResourceMG.Ins.StartCoroutine("CheckVersionNeedDownLoad");
        GameHost.Frames(() => DynamicResourceMG.Ins.DownLoadFinished, 30);

        Assert.True(DynamicResourceMG.Ins.DownLoadFinished);
        // The update panel showed the check through: already the newest at 100%, then finished.
        UpdatePanelScript panel = GameObject.Find("UpdatePanel(Clone)").GetComponent<UpdatePanelScript>();
        Assert.Equal("100%", panel.PercentLabel.text);
        Assert.Equal("更新完成", panel.InstructLabel.text);
        // Nothing was downloaded, so a prefab comes from Resources (a plain prefab file there).
        GameObject prefab = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Prefab/UI/LoadPanel/MoreMsgPanel") as GameObject;
        Assert.NotNull(prefab.GetComponent<MoreMessageSpin>());
    }

    [Fact]
    public void NewerSubVersionIsDownloadedFromTheUpdateFolder()
    {
        // An update folder on this machine, named by a platformStr of a Resources folder of the test's own.
        string update = Path.Combine(m_Persistent, "update") + "/";
        string resources = Path.Combine(m_Persistent, "Resources");
        Directory.CreateDirectory(Path.Combine(update, "1.0.1"));
        Directory.CreateDirectory(Path.Combine(resources, "ReservedResource", "Prefab", "Update"));
        File.WriteAllText(Path.Combine(resources, "platformStr.txt"), "PlatformBaseInterface|" + update + "|" + update);
        File.Copy(Path.Combine(m_Root, "003_DragonBone", "Resources", "ReservedResource", "Prefab", "Update", "UpdatePanel.prefab"),
            Path.Combine(resources, "ReservedResource", "Prefab", "Update", "UpdatePanel.prefab"));
        File.WriteAllText(Path.Combine(update, "Version.txt"), "[\"1.0.0\",\"1.0.1\"]");
        byte[] content = ZlibCompression.CompressByteArray(System.Text.Encoding.UTF8.GetBytes("{\"Prefab/UI/X\":\"ui\"}"));
        File.WriteAllBytes(Path.Combine(update, "1.0.1", "BundleContent.unity3d"), content);
        File.WriteAllText(Path.Combine(update, "1.0.1", "NewAssetBundleInfo.txt"), "[\"BundleContent#" + content.Length + "\"]");
        SetPaths(resources);
        new GameObject("UI Root (2D)");
        PlatformMG.Ins.IntializePlatformMG();
        Assert.Equal(update, PlatformMG.Ins.GetUpdataResourceUrl());

        DynamicResourceMG.Ins.SetVersionNs("Android", "1.0", 0);
        DynamicResourceMG.Ins.StartCoroutine("CheckVersionNeedDownLoad");
        GameHost.Frames(() => DynamicResourceMG.Ins.DownLoadFinished, 60);

        Assert.True(DynamicResourceMG.Ins.DownLoadFinished);
        Assert.Equal(1, PlayerPrefs.GetInt("SubVersion"));
        Assert.Equal("1.0.1", PlayerPrefs.GetString("BundleContent"));
        Assert.Equal("{\"Prefab/UI/X\":\"ui\"}", File.ReadAllText(Path.Combine(m_Persistent, "BundleContent.unity3d")));
    }

    [Fact]
    public void ANewerSubVersionWhoseBundleListIsMissingEndsTheUpdateAsFailed()
    {
        // The update folder lists 1.0.1, but its NewAssetBundleInfo.txt cannot be fetched.
        string update = Path.Combine(m_Persistent, "update") + "/";
        string resources = Path.Combine(m_Persistent, "Resources");
        Directory.CreateDirectory(Path.Combine(update, "1.0.1"));
        Directory.CreateDirectory(Path.Combine(resources, "ReservedResource", "Prefab", "Update"));
        File.WriteAllText(Path.Combine(resources, "platformStr.txt"), "PlatformBaseInterface|" + update + "|" + update);
        File.Copy(Path.Combine(m_Root, "003_DragonBone", "Resources", "ReservedResource", "Prefab", "Update", "UpdatePanel.prefab"),
            Path.Combine(resources, "ReservedResource", "Prefab", "Update", "UpdatePanel.prefab"));
        File.WriteAllText(Path.Combine(update, "Version.txt"), "[\"1.0.0\",\"1.0.1\"]");
        SetPaths(resources);
        new GameObject("UI Root (2D)");
        PlatformMG.Ins.IntializePlatformMG();

        DynamicResourceMG.Ins.SetVersionNs("Android", "1.0", 0);
        DynamicResourceMG.Ins.StartCoroutine("CheckVersionNeedDownLoad");
        GameHost.Frames(() => DynamicResourceMG.Ins.DownLoadFinished, 60);

        Assert.False(DynamicResourceMG.Ins.DownLoadFinished);
        Assert.Equal("更新失败", GameObject.Find("UpdatePanel(Clone)").GetComponent<UpdatePanelScript>().InstructLabel.text);
        Assert.Equal(0, PlayerPrefs.GetInt("SubVersion"));
    }
}
