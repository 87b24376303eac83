using System;
using System.Collections.Generic;
using GameServer;
using Net;
using UnityEngine;
using Xunit;

/// <summary>
/// Combat (jobs C1-C6), DragonBones data (I8), the Lua bridge (I9) and the first battle (F37).
/// </summary>
[Collection("Engine")]
public class CombatTests
{
    /// <summary>
    /// What SC_Combat holds (the scene is engine content): the objects that ClientLogic.Ins, CombatSystem.Ins and
    /// CombatSystem.initializeAllSystem find by name. Built once the scene load has happened, as the scene would.
    /// </summary>
    static void BuildCombatScene()
    {
        new GameObject("ClientLogic").AddComponent<ClientLogic>();
        new GameObject("CombatSystem").AddComponent<CombatSystem>();
        GameObject cameraGo = new GameObject("Main Camera");
        cameraGo.tag = "MainCamera";
        Camera camera = cameraGo.AddComponent<Camera>();
        cameraGo.AddComponent<CameraControl>();
        GameObject ui = new GameObject("CombatUISystem");
        ui.SetActive(false);
        CombatUICreator uiCreator = ui.AddComponent<CombatUICreator>();
        uiCreator.uiroot = GameObject.Find("UI Root (2D)");
        uiCreator.ActorUIRoot = new GameObject("ActorUIRoot");
        uiCreator.ActorUIRoot.transform.parent = uiCreator.uiroot.transform;
        ui.SetActive(true);
        uiCreator.BossBloodBar.gameObject.SetActive(false);
        GameObject input = new GameObject("ActorInputSystem");
        input.SetActive(false);
        TouchManager touchPad = input.AddComponent<TouchManager>();
        touchPad.mainCamera = camera;
        input.AddComponent<RoleControllerMG>().touchPad = touchPad;
        input.SetActive(true);
    }

    /// <summary>A row of a config table (ConfigMG is internal to the game's assembly).</summary>
    static object Config(string table, int id)
    {
        Type configMG = typeof(Main).Assembly.GetType("ConfigMG");
        object ins = configMG.BaseType.GetProperty("Ins").GetValue(null);
        object t = configMG.GetField(table).GetValue(ins);
        return t.GetType().GetMethod("GetConfigByKey", new[] { typeof(int) }).Invoke(t, new object[] { id });
    }

    /// <summary>Enters a level as the level list does: LEVEL_STATE with the level, the heroes and the mode.</summary>
    static void EnterLevel(int levelId, LevelMode mode, params RoleData[] heroes)
    {
        Dictionary<int, object> param = new Dictionary<int, object>();
        param.Add(0, Config("m_LevelTable", levelId));
        param.Add(1, heroes);
        param.Add(5, mode);
        Singleton<GameStateMG>.Ins.switchToGameState(GameState.LEVEL_STATE, param);
        Assert.True(GameHost.Frames(() => Application.loadedLevelName == "SC_Combat", 60));
        BuildCombatScene();
        Assert.NotNull(CameraControl.Instance); //PROBE
    }

    [Fact]
    public void C1_LevelStatePreparesTheLevelAndEntersItsFirstRoom()
    {
        Server server = GameHost.Boot(() => Singleton<GameStateMG>.Ins.getCurrentGameState() == GameState.LOGIN_STATE);
        Debug.logged += (a, b, c) => System.IO.File.AppendAllText("/tmp/teamb/log.txt", c + ": " + a + "\n" + b + "\n"); //PROBE
        RoleData hero = RoleDataMG.GetRoleDataForPlayer(100100001, 1);
        hero.heroID = 1;
        EnterLevel(130000001, LevelMode.Normal, hero);
        GameHost.Frames(() => LevelMG.Ins != null && LevelMG.Ins.currentState == LevelState.EnterLevel, 300);
        Assert.Equal(LevelState.EnterLevel, LevelMG.Ins.currentState);
    }
}
