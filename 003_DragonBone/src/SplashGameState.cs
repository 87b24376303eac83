/*
 * Runs the startup sequence. It initializes the platform and waits until the version check and
 * download finish. It then initializes the database, the Lua VM, config, prefab paths, UI, data
 * center, the global manager and saved settings in order. After platform login it switches to
 * LOGIN_STATE and loads several config tables.
 */
using System;
using System.Collections;
using UnityEngine;

public class SplashGameState : iGameState
{
    public SplashGameState()
        : base()
    {
    }

    public override IEnumerator InState(System.Object addtionalInfo = null)
    {
        PlatformMG.Ins.IntializePlatformMG();
		DebugEx.YDebug("DownLoadOpen");
		// The check runs as a coroutine on DynamicResourceMG; the loop polls its DownLoadFinished
		// flag once per frame and waits indefinitely if it is never set.
		DynamicResourceMG.Ins.StartCoroutine("CheckVersionNeedDownLoad");
		while (!DynamicResourceMG.Ins.DownLoadFinished)
		{
			yield return null;
				
		}
        DebugEx.PDebug("CheckVersionNeedDownLoad Finished");


        Singleton<DataBaseMG>.Ins.initialize();
        DebugEx.PDebug("DataBaseMG initialize Finished");

        yield return null;
        CsLua.InitLuaVM();
        DebugEx.PDebug("InitLuaVM Finished");
        Singleton<ConfigMG>.Ins.initializeSingleton();
        DebugEx.PDebug("ConfigMG initializeSingleton Finished");
        UiFactory.Ins.InitPrefabPath();
        Singleton<GlobalMG>.Ins.isNormalStart = true;
        DebugEx.PDebug("UiFactory.Ins.InitPrefabPath Finished");
        Singleton<UIMG>.Ins.initializeSingleton();
        Singleton<DataCenter>.Ins.initialize();
        DebugEx.PDebug("DataCenter.Ins.initialize Finished");

        Singleton<GlobalMG>.Ins.Initialize();
        DebugEx.PDebug("GlobalMG.Ins.Initialize Finished");

        Singleton<GlobalMG>.Ins.m_SetController.ReadSetSaveInfo();
        DebugEx.PDebug("m_SetController.ReadSetSaveInfo");

        yield return StartCoroutine("startLoginTo3rd");
        DebugEx.PDebug("startLoginTo3rd Finished");

        BaseMonoMG<AlertMsgData>.Ins.Init();
        BaseMonoMG<AlertMsgData>.Ins.Clear();

        DebugEx.PDebug("switchToGameState LOGIN_STATE");
        // The table loads below still run after this switch, in the same pass of the coroutine.
        Singleton<GameStateMG>.Ins.switchToGameState(GameState.LOGIN_STATE);
        DebugEx.PDebug("switchToGameState LOGIN_STATE Finished");

        //加载配置文件
        Singleton<ConfigMG>.Ins.m_ActorAttributeTable.GetConfig();
        Singleton<ConfigMG>.Ins.m_HeroShopTable.GetConfig();
        Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfig();
        Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfig();
		Singleton<ConfigMG>.Ins.m_ActorAdvancedTable.GetConfig();
        Singleton<ConfigMG>.Ins.m_SkillMainTable.GetConfig();
        Singleton<ConfigMG>.Ins.m_TalentSkillTable.GetConfig();
        Singleton<ConfigMG>.Ins.m_ActorTable.GetConfig();
        Singleton<ConfigMG>.Ins.m_LevelContentTable.GetConfig();
    }

    /// <summary>
    /// Waits one frame, then waits for the platform's InitializePlatform coroutine, which runs on
    /// PlatformMG.
    /// </summary>
    private IEnumerator startLoginTo3rd()
    {
        yield return null;
		yield return PlatformMG.Ins.StartCoroutine("InitializePlatform");
    }

    /// <summary>
    /// Waits half a second and starts the config database update. It polls until getIsConfigDown
    /// reports completion, then waits for UpdateAssetBundles on DownloadMG.
    /// </summary>
    private IEnumerator startUpdateResources()
    {
        yield return new WaitForSeconds(0.5f);
        DownloadMG.Ins.UpdateConfigDB();
        while (!DownloadMG.Ins.getIsConfigDown())
        {
            yield return null;
        }
        yield return DownloadMG.Ins.StartCoroutine("UpdateAssetBundles");
    }

    public override IEnumerator OutState()
    {
        yield return null;
    }

    public override void Release()
    {

    }


}
