/*
 * Unity entry-point behaviour that survives scene loads and drives the global managers. Awake sets
 * frame and sleep settings, registers the five game states and makes sure a GameData folder exists
 * under persistentDataPath. Start then initialises HOTween, pauses sound and switches to the
 * splash state. Update and the pause, focus and quit callbacks are forwarded to GlobalMG.
 */
using UnityEngine;
using Net;
using log4net.Config;
using Holoville.HOTween;
using System.IO;

public class Main : MonoBehaviour
{
    void Awake()
    {
        DontDestroyOnLoad(gameObject);
        // In Unity a vSyncCount of 2 presents a frame on every second vertical blank, so a 60 Hz
        // display runs at up to 30 frames per second.
        QualitySettings.vSyncCount = 2;
        registerAllGameState();
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        if ( !Directory.Exists(Application.persistentDataPath + "/GameData") )
        {
            Directory.CreateDirectory(Application.persistentDataPath + "/GameData");
        }
    }

	void Start ()
	{
        HOTween.Init(true, false, false);

        SoundManager.Ins.IsPause = true;
		// This relies on registerAllGameState having run in Awake, which Unity calls before Start,
		// so SPLASH_STATE is already known to GameStateMG.
		Singleton<GameStateMG>.Ins.switchToGameState(GameState.SPLASH_STATE, null);   
        
        DataEyeMG.initWithAppIdAndChannelId("YOUR_DATAEYE_APP_ID", "CalleLorSDK");
	}

    void registerAllGameState()
    {
        Singleton<GameStateMG>.Ins.addOnegameState(GameState.SPLASH_STATE, typeof(SplashGameState));
        Singleton<GameStateMG>.Ins.addOnegameState(GameState.LOGIN_STATE, typeof(LoginGameState));
        Singleton<GameStateMG>.Ins.addOnegameState(GameState.MENU_STATE, typeof(MenuGameState));
        Singleton<GameStateMG>.Ins.addOnegameState(GameState.LEVEL_STATE, typeof(LevelGameState));
        Singleton<GameStateMG>.Ins.addOnegameState(GameState.ROLE_STATE, typeof(RoleSelectGameState));
    }

    public static void PlayMainSceneMusic()
    {
        SoundManager.Ins.PlayBackgroundAudio("Wave/Music/MainScene(mute drum).mp3");
    }

    void OnClick()
    {
        Vector2 pos = UICamera.currentTouch.pos;
        Debug.Log("Pos x = " + pos.x + ",y = " + pos.y);
    }

	void OnEnable()
	{
	}

    void Update()
    {
        Singleton<GlobalMG>.Ins.Update();
    }

    void OnApplicationPause(bool isPause)
    {
        Singleton<GlobalMG>.Ins.OnApplicationPause(isPause);
        DebugEx.DDebug("Application Pause CallBack " + isPause);
    }

    /// <summary>
    /// Shutdown runs in this order: the global managers are released first, then all game states
    /// are cleaned, then DataEyeMG is told the process is exiting.
    /// </summary>
    void OnApplicationQuit()
    {
        Singleton<GlobalMG>.Ins.Release();
        Singleton<GameStateMG>.Ins.cleanAllGameState();
        DataEyeMG.onKillProcessOrExit();
    }

    void OnApplicationFocus(bool bFocus)
    {
        Singleton<GlobalMG>.Ins.OnApplicationFocus(bFocus);
        DebugEx.DDebug("Application Focus CallBack " + bFocus);
    }
}
