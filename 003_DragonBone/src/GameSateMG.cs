/*
 * Keeps a registry from each GameState value to a component type, and runs the active state as a
 * component on one holder GameObject that survives scene loads. A switch runs the current
 * component's OutState and the next one's InState. A push runs Pause instead of OutState, and a
 * pop stops the current component and resumes the state stored in its lastGameState. A state must
 * be registered with addOnegameState before it is entered.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class GameStateMG : Singleton<GameStateMG>
{
	/// <summary>
	/// Filled only through addOnegameState. Looking up an unregistered state throws
	/// KeyNotFoundException, which the public switch methods catch and report as false.
	/// </summary>
	private Dictionary<GameState, Type>_gameStateMap;	
	private GameState                  _currentGameState;
    private iGameState                 _currentGameStateImplement; 
	private GameObject                _gameObjectHolder;



	public GameStateMG()
	{
		initializeSingleton();
	}

	/* ----------------------------------
	 * 
	 * private methods
	 * 
	 * ----------------------------------
	*/
	private iGameState getOneGameStateFromHolder( GameState gs)
    {
    	Type  mytype = _gameStateMap[gs];
    	Component[] cs = _gameObjectHolder.GetComponents(mytype);
		iGameState ret = null;
		foreach( Component c in cs)
		{
			iGameState gs2 = c as iGameState;
			if( gs2.myGameState == gs)
			{
				ret = gs2;
				break;
			}
		}
		if( ret == null)
		{
			ret = _gameObjectHolder.AddComponent(mytype) as iGameState;
			ret.enabled = false;
			ret.myGameState = gs;
		}
		return ret;	
    }

    private void stopCurrentImp()
    {
		if( _currentGameStateImplement != null)
		{
			// Disabling a component stops its Update calls but not coroutines already started on
			// it, so OutState keeps running after the next line.
			_currentGameStateImplement.StartCoroutine( _currentGameStateImplement.OutState());
			_currentGameStateImplement.enabled = false;
		}
    }

    private void pauseCurrentImp()
    {
		if( _currentGameStateImplement != null)
		{
			_currentGameStateImplement.StartCoroutine( _currentGameStateImplement.Pause());
			_currentGameStateImplement.enabled = false;
		}
    }

    private void prepareNextImp( GameState gs, object additionInfo = null)
    {
		// The outgoing state is recorded on the incoming component so a later pop knows where to
		// return. For example, pushing state B while in A stores A in B's lastGameState.
		GameState lastGameState = _currentGameState;
    	_currentGameState = gs;
    	_currentGameStateImplement = getOneGameStateFromHolder( _currentGameState);
		_currentGameStateImplement.lastGameState = lastGameState;
		_currentGameStateImplement.enabled = true;
		_currentGameStateImplement.StartCoroutine(_currentGameStateImplement.InState(additionInfo));
    }

    private void resumeLastImp( object additionInfo)
    {
    	// Only the popped component's lastGameState is read, so successive pops walk back through
    	// the chain recorded at each push. If there is no current implementation this throws, and
    	// popUpCurrentGameState returns false.
    	GameState gs = _currentGameStateImplement.lastGameState;	
		iGameState imp = getOneGameStateFromHolder(gs);
		imp.enabled = true;
		_currentGameState = gs;
		_currentGameStateImplement = imp;
		_currentGameStateImplement.StartCoroutine(_currentGameStateImplement.Resume(additionInfo));
    }



	/* ----------------------------------
	 * 
	 * public methods
	 * 
	 * ----------------------------------
	*/ 
	
	public GameState getCurrentGameState()
	{
		return _currentGameState;
	}
	
	public iGameState getCurrentGameStateImplement()
	{
		return _currentGameStateImplement;
	}
	
    public void initializeSingleton()
    {
        if( _gameStateMap == null)
        {
            _gameStateMap = new Dictionary<GameState, Type>();
        }
		if( _gameObjectHolder == null)
		{
			// DontDestroyOnLoad keeps the state components alive through the
			// Application.LoadLevelAsync calls that the states make.
			_gameObjectHolder = new GameObject("Game State Holder");
			UnityEngine.Object.DontDestroyOnLoad(_gameObjectHolder);
		}
		_currentGameState = GameState.NO_STATE;
    }



    public void cleanAllGameState()
    {	
		// Release runs on every component of every registered type. After that,
		// initializeSingleton builds an empty registry and a fresh holder, so all states must be
		// registered again.
		foreach( GameState gs in _gameStateMap.Keys)
		{
			Component[] cs = _gameObjectHolder.GetComponents(_gameStateMap[gs] );
			if( cs != null)
			{
				foreach( Component c in cs)
				{
					iGameState ss = c as iGameState;
					ss.Release();
				}
			}
		}
	    if( _gameStateMap != null)
		{
			_gameStateMap.Clear();
		}
		if( _gameObjectHolder != null)
		{
			GameObject.Destroy(_gameObjectHolder);
			_gameObjectHolder = null;
		}
		_currentGameState = GameState.NO_STATE;
		_currentGameStateImplement = null;
		initializeSingleton();

    }

    public bool  addOnegameState( GameState gameState, Type gameStateImplement)
	{	
		 try
		 {
		 	// Dictionary.Add throws on a duplicate key, so registering a state twice logs an
		 	// error, returns false and keeps the first type.
		 	_gameStateMap.Add(gameState, gameStateImplement);
			
			return true;
		 }
		 catch( Exception e)
		 {
		 	DebugEx.Error("Error when add game state " + e.Message + e.StackTrace);
			return false;
		 }
	}

    public  bool  removeOneGameState( GameState gameState)
	{
		 try
		 {
		 	if( _gameStateMap.ContainsKey(gameState))
			{
				_gameStateMap.Remove(gameState);
				return true;
			}
			throw new Exception("Havn't such game state");
		 }
		 catch( Exception e)
		 {
		 	DebugEx.Error("Error when remove game state " + e.Message + e.StackTrace);
			return false;
		 }
	}


	/* ----------------------------------
	 * 
	 * deal with the final game state
	 * 
	 * ----------------------------------
	*/
    public bool switchToGameState( GameState gameState, object additionInfo = null)
    {
		// Re-entering the current state is refused, except for LEVEL_STATE, whose reused component
		// runs OutState and then InState again.
		if( gameState == _currentGameState && _currentGameState != GameState.LEVEL_STATE)
		{
			return false;
		}
		try
		{
			// The time scale is reset because OnPauseBattle can leave it at 0; pushGameState does
			// not reset it.
			Time.timeScale = 1;
			stopCurrentImp();
        	prepareNextImp( gameState, additionInfo);
			return true;
		}
		catch( Exception e)
		{
			DebugEx.Error("Error when switch game state " + e.Message + e.StackTrace);
			return false;
		}	
    }

	
    public bool pushGameState( GameState gameState, object additionInfo = null)
    {
		if( gameState == _currentGameState)
		{
			return false;
		}
		try
		{
			pauseCurrentImp();
        	prepareNextImp( gameState, additionInfo);
			return true;
		}
		catch( Exception e)
		{
			DebugEx.Error("Error when push game state " + e.Message + e.StackTrace);
			return false;
		}
    }
	
	public bool popUpCurrentGameState( object additionInfo = null)
    {
    	try
		{
			stopCurrentImp();
        	resumeLastImp( additionInfo);
			return true;
		}
		catch( Exception e)
		{
			DebugEx.Error("Error when pop up game state " + e.Message + e.StackTrace);
			return false;
		}
    }
}

public class LevelGameState : iGameState
{
    public LevelGameState()
    {
    }

    /// <summary>
    /// LevelMG is created only after the combat scene has loaded and one more frame has passed. It
    /// then enters PrepareLevel with the info passed to the switch or push.
    /// </summary>
    public override System.Collections.IEnumerator InState(object addtionalInfo = null)
    {
		Singleton<UIMG>.Ins.ResetZValue();
		LoadingPanelScript.Play();
		yield return null;
		DBAnimationMG.Instance.ClearLayerDepth();
		yield return null;

		AsyncOperation async = Application.LoadLevelAsync( "SC_Combat");
		yield return async;
		yield return null;
		LevelMG.CreateLevelMG();
		yield return null;
		LevelMG.Ins.SwitchToLevelState(LevelState.PrepareLevel, addtionalInfo);

	    EventMG.SysEvent.PostEvent(SysEventType.UISys_EnableUI, PanelType.InBattle, EventHandleType.Immediately ,EventHandleType.InUpdate);
    }

    public override System.Collections.IEnumerator OutState()
    {
		/* 成就计数 杀怪数量 防作弊 Cheat */
		Singleton<KillCount>.Ins.SendInfo();
		Singleton<PreventCheat>.Ins.SendInfo();
		yield return null;
		DBAnimationMG.Instance.ClearLayerDepth();
		// Results are reported only when combat data exists. KilledMonster is posted only for a
		// positive kill count, and the win-only steps count the pass, post the level events and
		// broadcast each reward item.
		if (Singleton<DataCenter>.Ins != null && Singleton<DataCenter>.Ins.m_CombatData != null)
		{
				CombatData cb = Singleton<DataCenter>.Ins.m_CombatData;

			    //统计客户端战斗结果用于统计客户端每日杀怪、
			    int iKill = Singleton<DataCenter>.Ins.m_CombatData.killed;
			    Singleton<NotificationMG>.Ins.Broadcast<int>(AllEvent.Achievement_Data_Store_Killed_Monster, Singleton<DataCenter>.Ins.m_CombatData.killed);
			    if (iKill > 0)
			    {
			        EventMG.GameEvent.PostEvent(GameEventType.KilledMonster, 0, null, EventHandleType.InUpdate);
			    }
			if (cb.isWon)
            {
                Singleton<DataCenter>.Ins.m_LevelData.levelInfos[cb.m_LevelConfig.ID].iPassTimes++;

                //　主线关卡通关
                EventMG.GameEvent.PostEvent(GameEventType.PassAppointedLevel, new EventData(cb.m_LevelConfig.ID, cb.rank), null, EventHandleType.InUpdate);
				Singleton<NotificationMG>.Ins.Broadcast<int>(AllEvent.Achievement_Data_Pass_Level, cb.m_LevelConfig.ID);
                // IDs 130010004 to 130010006 inclusive report Finish_One_Level as 130000001. For
                // example, 130010005 reports 130000001, while 130010007 reports itself.
                if (cb.m_LevelConfig.ID >= 130010004 && cb.m_LevelConfig.ID <= 130010006)
                {
                    Singleton<NotificationMG>.Ins.Broadcast<int, int, bool>(AllEvent.Finish_One_Level, 130000001, cb.rank, cb.isWon);
                }
                else
                {
                    Singleton<NotificationMG>.Ins.Broadcast<int, int, bool>(AllEvent.Finish_One_Level, cb.m_LevelConfig.ID, cb.rank, cb.isWon);
                }

                foreach (Cmd.ItemData_Response itemInfo in cb.rewardItem)
                {
                    Singleton<NotificationMG>.Ins.Broadcast<Cmd.ItemData_Response>(AllEvent.Items_Load_One_With_Srv, itemInfo);
                }
            }
        }

		HeartBeatInBattle.Release();
		Singleton<AIMG>.Ins.Dispose();
		DBAnimationMG.Instance.Dispose();

		Main.PlayMainSceneMusic();

		/* 关闭UI */
		EventMG.SysEvent.PostEvent(SysEventType.UISys_DisableUI, PanelType.InBattle, null, EventHandleType.InUpdate);
	}


    void OnPauseBattle(object _Obj)
    {
        // A time scale of 0 freezes scaled time until a later switchToGameState sets it back to 1.
        Time.timeScale = 0;
    }

    void OnResumeBattle(object _Obj)
    {
        Time.timeScale = 1f;
    }
}
