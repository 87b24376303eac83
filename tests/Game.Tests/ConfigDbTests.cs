using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// Config database and tables: the databases that the build makes from the SQL beside the
/// code (StreamingAssets of this test's output, see Game.Tests.csproj), opened as the start opens them
/// (DataBaseMG.initialize), read by the program's table loaders (the ones ConfigMG holds), and the
/// user database written and read back through PlayerDataLocal.
/// </summary>
public class ConfigDbTests : IDisposable
{
    readonly string m_Persistent;

    public ConfigDbTests()
    {
        string assets = Path.Combine(GameHost.FindRoot(), "003_DragonBone");
        m_Persistent = Path.Combine(Path.GetTempPath(), "configdbtest-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(m_Persistent);
        GameHost.Reset();
        EngineLoop.SetPaths(m_Persistent, Path.Combine(AppContext.BaseDirectory, "StreamingAssets"), Path.Combine(assets, "Resources"));

        // As SplashGameState opens them.
        DataBaseMG.Ins.closeSqlConnection(DatabaseType.ConfigDB);
        DataBaseMG.Ins.closeSqlConnection(DatabaseType.UserDB);
        DataBaseMG.Ins.initialize();
    }

    public void Dispose()
    {
        DataBaseMG.Ins.closeSqlConnection(DatabaseType.ConfigDB);
        DataBaseMG.Ins.closeSqlConnection(DatabaseType.UserDB);
        Directory.Delete(m_Persistent, true);
    }

    [Fact]
    public void PlayerDataWrittenToTheUserDatabaseIsReadBackFromItsFile()
    {
        PlayerDataLocal local = new PlayerDataLocal();
        Assert.Empty(local.GetConfig());

        local.InsertIntoDB(new string[] { "7", "1" });
        // As EquipData.Serialization writes a piece's level.
        local.UpdateIntoDB(new string[] { "currentLevel" }, new string[] { "5" }, "listId", "7");

        // Closed, the user database is opened again from GameData/UserDB.db (DES, then zlib).
        DataBaseMG.Ins.closeSqlConnection(DatabaseType.UserDB);
        PlayerDataConfig row = new PlayerDataLocal().GetConfigByKey("7");

        Assert.Equal("5", row.Value);
        Assert.True(File.Exists(Path.Combine(m_Persistent, "GameData", "UserDB.db")));
    }
}
