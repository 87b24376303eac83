/*
 * Drives a level's scripted triggers from two XML files loaded per scene: an AreaTrigger list of
 * named triggers and a TimeTrigger timeline that names them in order. NextEvent walks the timeline
 * by m_iEventIndex, moves to the next room when an event belongs to a later room, and turns each
 * matched trigger into an entry in m_ActiveTriggers. Update then steps those entries by their
 * fActiveTime: it spawns monster waves, shows dialog ids, or plays a text sequence of actions.
 * When EndTrigger removes the last counted entry, the index advances and NextEvent runs again, so
 * the timeline moves on trigger completion, delay timers and combat events received in
 * OnRecvEvent. LoadScene must run before NextEvent or any name lookup, since they read the loaded
 * arrays.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

public class TriggerManager : iCombatLogic {
    /// <summary>
    /// Every trigger loaded from the scene's AreaTrigger XML. Name lookups scan this array in
    /// order, so with duplicate names FindMainlineTrigger returns the first valid match, while the
    /// Active...FromName methods activate every match.
    /// </summary>
    stAreaTrigger[]         m_AreaTriggers;
    /// <summary>
    /// The mainline timeline from the TimeTrigger XML. Each EventName is a trigger name, optionally
    /// followed by a comma and a delay in milliseconds; the delay starts that event that long after
    /// the previous one is activated.
    /// </summary>
    TimeEventPair[]         m_TimeEvents;
    /// <summary>
    /// Position in m_TimeEvents. EndTrigger advances it when no counted trigger is left, the auto
    /// timer in Update advances it, and NextEvent advances it when a name has no valid trigger.
    /// </summary>
    int                     m_iEventIndex;
    /// <summary>
    /// Room the player is in. NextEvent raises it by one when an event's trigger lists a later
    /// room; camera targets and range triggers read it.
    /// </summary>
    int                     m_iCurrentRoomIndex;
    /// <summary>
    /// While true, Update returns early, so no trigger runs until CameraControl reports that the
    /// camera has stopped.
    /// </summary>
    bool                    m_bMoveCamera;
    /// <summary>
    /// Cleared by Scene_Trigger_Stop and when an endless-level wave is cleared; set again by
    /// Scene_Trigger_Continue or Level_Trigger_Restart.
    /// </summary>
    bool                    m_bEnabledTrigger = true;
    bool                    m_bEndlessLevel;
    /// <summary>
    /// Count of cleared endless waves, passed to CreateMonster for each spawned monster.
    /// </summary>
    int                     m_iMonsterWaveCount;
    /// <summary>
    /// Set on Player_Enter_Room. EndTrigger reads it to decide whether finishing a LevelBegin
    /// trigger may go on to the next event.
    /// </summary>
    bool                    m_bPlayerEnterRoom;
    bool                    m_bRandOrderProduceMonster;
    /// <summary>
    /// Time.time at which Update auto-advances to the next timeline event; 0 means no timer is
    /// pending.
    /// </summary>
    float                   m_fAutoActiveTirggerTime;
    long                    m_SaveTime;
    /// <summary>
    /// Per-step durations in DateTime ticks, created lazily in Update; ProcessTrigger adds a
    /// CreateMonster entry.
    /// </summary>
    Dictionary<string, long> m_Times;
    /// <summary>
    /// Set the first time Update sees any active trigger. Nothing in this class clears it, so the
    /// dead-monster sweep in Update runs at most once.
    /// </summary>
    bool                    hasDealDeadInTrigger;
    bool                    isYuanzhengPreparing = true;

    /// <summary>
    /// Running triggers. Each entry keeps the trigger it was started from in group and the current
    /// one in trigger; trigger changes when EndTrigger finds a sub-trigger.
    /// </summary>
    List<stActiveTrigger>   m_ActiveTriggers = new List<stActiveTrigger>();
    /// <summary>
    /// Indices into m_TimeEvents that are still available for random-order spawning in the current
    /// room.
    /// </summary>
    List<int>               m_iProduceMonsterIndexs = new List<int>();
    /// <summary>
    /// RoleEnter triggers of the current room that fire once a player actor comes within range.
    /// Filled on Player_Enter_Room and cleared on room change.
    /// </summary>
    List<stAreaTrigger>     m_RangeTriggers = new List<stAreaTrigger>();

    public TriggerManager () {
    }

    public bool EndlessLevel {
        get {
            return m_bEndlessLevel;
        }
        set {
            m_bEndlessLevel = value;
        }
    }

    public bool RandOrderProduceMonster {
        get {
            return m_bRandOrderProduceMonster;
        }
        set {
            m_bRandOrderProduceMonster = value;
            // Rebuilds the pool at once, so the new setting applies to the rest of the current
            // room. Turning it on reads m_TimeEvents, so a scene must be loaded first.
            GenProduceMonsterIndexs();
        }
    }

    /// <summary>
    /// Loads both XML files from the directory part of sceneName and starts the timeline. The
    /// prefix keeps everything up to and including the last '/', so "Levels/L1/Scene" gives
    /// "Levels/L1/"; a name with no '/' gives an empty prefix. If the first timeline event names a
    /// valid LevelBegin trigger, NextEvent activates it and Level_Prepared is sent when that
    /// trigger ends. Otherwise Level_Prepared is sent here and the first event waits for
    /// Player_Enter_Room. Returns true even when a file fails to load.
    /// </summary>
    public bool LoadScene ( string sceneName , int iParameter ) {
        int iIndex = sceneName.LastIndexOf('/');
        string localpath = sceneName.Substring(0, iIndex + 1);

        LoadAreaTrigger(localpath);
        LoadTimeEvents(localpath);

        m_bMoveCamera               = false;
        m_bPlayerEnterRoom          = false;
        m_iMonsterWaveCount         = 0;

        CameraControl.Instance.CalcCameraRange(SceneManager.Ins.GetRoomCount());

        if ( m_TimeEvents.Length > 0 ) {
            stAreaTrigger trigger = FindMainlineTrigger(m_TimeEvents[0].EventName);
            if ( trigger == null || trigger.TriggerType != ETriggerType.LevelBegin ) {
                SendEventToLogic(CombatEvent.Level_Prepared, 0);
            } else {
                NextEvent();
            }
        }

        return true;
    }

    /// <summary>
    /// Drops the loaded arrays and active triggers and rewinds the event and room indices.
    /// LoadScene must run again before NextEvent or any name lookup.
    /// </summary>
    public bool UnloadScene () {
        m_AreaTriggers = null;
        m_bMoveCamera = false;
        m_iEventIndex = 0;
        m_iCurrentRoomIndex = 0;
        m_TimeEvents = null;
        m_ActiveTriggers.Clear();
        return true;
    }

    /// <summary>
    /// Maps slot 0..4 to the trigger's five ID fields. Any other index, including the 5 used to
    /// mark a finished trigger, gives 0, which callers read as the end of the list.
    /// </summary>
    int GetMonsterID ( stAreaTrigger trigger , int iIndex ) {
        if ( iIndex == 0 ) {
            return trigger.iMonsterID;
        } else if ( iIndex == 1 ) {
            return trigger.iMonsterID1;
        } else if ( iIndex == 2 ) {
            return trigger.iMonsterID2;
        } else if ( iIndex == 3 ) {
            return trigger.iMonsterID3;
        } else if ( iIndex == 4 ) {
            return trigger.iMonsterID4;
        }
        return 0;
    }

    /// <summary>
    /// Dialog triggers keep their dialog IDs in the same five fields as monster IDs, so this is a
    /// plain alias.
    /// </summary>
    int GetDialogID ( stAreaTrigger trigger , int iIndex ) {
        return GetMonsterID(trigger, iIndex);
    }

    /// <summary>
    /// Checks the uids recorded as this trigger spawned monsters; slots not yet filled hold 0.
    /// Returns false before the first spawn, when the array does not exist yet.
    /// </summary>
    bool IsActiveTriggerMonster ( stActiveTrigger trigger , int id ) {
        if ( trigger.mMonsterID == null ) {
            return false;
        }
        for ( int i = 0 ; i < 5 ; ++i ) {
            if ( id == trigger.mMonsterID[i] ) {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Scans all five slots, so an id of 0 matches any trigger that has an empty slot.
    /// </summary>
    bool IsActiveTriggerDialogID ( stAreaTrigger trigger , int id ) {
        for ( int i = 0 ; i < 5 ; ++i ) {
            if ( id == GetDialogID(trigger, i) ) {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Returns the first trigger with exactly this name that passes ValidateMainLineTrigger, or
    /// null. A same-named trigger that fails validation is skipped, so a later one can still be
    /// returned.
    /// </summary>
    public stAreaTrigger FindMainlineTrigger ( string triggerName ) {
        for ( int i = 0 ; i < m_AreaTriggers.Length ; ++i ) {
            if ( string.Compare(m_AreaTriggers[i].TriggerName , triggerName) == 0 ) {
                if ( ValidateMainLineTrigger(m_AreaTriggers[i]) ) {
                    return m_AreaTriggers[i];
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Looks up the current scene in DataCenter's level data. Returns true only when that level has
    /// a record whose isPassed is false; missing data or a missing record gives false.
    /// </summary>
    bool IsLevelPassed () {
        int iLevelID = SceneManager.Ins.SceneID;
        if ( Singleton<DataCenter>.Ins.m_LevelData == null ) {
            return false;
        }
        if ( Singleton<DataCenter>.Ins.m_LevelData.levelInfos.ContainsKey(iLevelID) == false ) {
            return false;
        }
        return ( Singleton<DataCenter>.Ins.m_LevelData.levelInfos[iLevelID].isPassed == false );
    }

    /// <summary>
    /// MainLine triggers always qualify. Pilot and Plot triggers qualify only when IsLevelPassed
    /// returns true, and every other mode, the script modes included, is rejected.
    /// </summary>
    bool ValidateMainLineTrigger( stAreaTrigger trigger ) {
        if ( trigger.ActiveMode == ETriggerActiveMode.MainLine ) {
            return true;
        } else if ( trigger.ActiveMode == ETriggerActiveMode.Pilot ) {
            return IsLevelPassed();
        } else if ( trigger.ActiveMode == ETriggerActiveMode.Plot ) {
            return IsLevelPassed();
        }
        return false;
    }

    /// <summary>
    /// Activates every trigger with this name that passes the mainline check, so duplicate names
    /// start several entries.
    /// </summary>
    public void ActiveMainlineTriggerFromName ( string triggerName ) {
        for ( int i = 0 ; i < m_AreaTriggers.Length ; ++i ) {
            if ( string.Compare(m_AreaTriggers[i].TriggerName , triggerName) == 0 ) {
                if ( ValidateMainLineTrigger(m_AreaTriggers[i]) ) {
                    ActiveEvent(m_AreaTriggers[i]);
                }
            }
        }
    }

    /// <summary>
    /// Unlike FindMainlineTrigger, this matches on the exact mode only and applies no level-state
    /// check.
    /// </summary>
    public stAreaTrigger FindTriggerFromName(string triggerName, ETriggerActiveMode activeMode)
    {
        for (int i = 0; i < m_AreaTriggers.Length; ++i)
        {
            if (m_AreaTriggers[i].ActiveMode == activeMode)
            {
                if (string.Compare(m_AreaTriggers[i].TriggerName, triggerName) == 0)
                {
                    return m_AreaTriggers[i];
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Script triggers always qualify. ScriptPlot triggers depend on IsLevelPassed, as Pilot and
    /// Plot do for the mainline.
    /// </summary>
    bool ValidateScriptTrigger ( stAreaTrigger trigger ) {
        if ( trigger.ActiveMode == ETriggerActiveMode.Script ) {
            return true;
        } else if ( trigger.ActiveMode == ETriggerActiveMode.ScriptPlot ) {
            return IsLevelPassed();
        }
        return false;
    }

    /// <summary>
    /// Used by Level_Active_Trigger and by the CreateNpc sequence step to start script-mode
    /// triggers by name.
    /// </summary>
    public void ActiveScriptTriggerFromName ( string triggerName ) {
        for ( int i = 0 ; i < m_AreaTriggers.Length ; ++i ) {
            if ( string.Compare(m_AreaTriggers[i].TriggerName , triggerName) == 0 ) {
                if ( ValidateScriptTrigger(m_AreaTriggers[i]) ) {
                    ActiveEvent(m_AreaTriggers[i]);
                }
            }
        }
    }

    /// <summary>
    /// Activates all triggers with this name and exact mode, with no validation.
    /// </summary>
    public void ActiveTriggerFromName ( string triggerName , ETriggerActiveMode activeMode ) {
        for ( int i = 0 ; i < m_AreaTriggers.Length ; ++i ) {
            if ( m_AreaTriggers[i].ActiveMode == activeMode )
            {
                if (string.Compare(m_AreaTriggers[i].TriggerName, triggerName) == 0)
                {
                    ActiveEvent(m_AreaTriggers[i]);
                }
            }
        }
    }

    /// <summary>
    /// Looks for a sub-trigger of the entry's original group: a trigger whose name starts with two
    /// underscores, the group's hashCode and an underscore. For a group whose hashCode is 42 it
    /// matches names such as "__42_a". The scan resumes at iSubSearchIndex, so each sub-trigger
    /// runs once and in array order. trigger is set to null first, so a null result tells
    /// EndTrigger the group is done.
    /// </summary>
    void SearchSubTrigger ( stActiveTrigger active ) {
        string searchname = "__" + active.group.hashCode.ToString() + "_";
        active.trigger = null;
        for ( int i = active.iSubSearchIndex ; i < m_AreaTriggers.Length ; ++i ) {
            if ( string.Compare(searchname , 0 , m_AreaTriggers[i].TriggerName , 0 , searchname.Length) == 0 ) {
                active.iSubSearchIndex = i + 1;
                // The sub-trigger found replaces trigger in the same entry and restarts its
                // counters and delay.
                InitActiveTrigger(active , m_AreaTriggers[i]);
                break;
            }
        }
    }

    /// <summary>
    /// Resets the per-trigger progress. iTimeDelay is added to Time.time as seconds, so the first
    /// ProcessTrigger step waits that long; a delay of 0 makes it due on the next pass.
    /// </summary>
    void InitActiveTrigger ( stActiveTrigger sa , stAreaTrigger trigger ) {
        sa.trigger                      = trigger;
        sa.iProduceMonsterAliveCount    = 0;
        sa.iTriggerIDIndex              = 0;
        sa.fActiveTime                  = Time.time + trigger.iTimeDelay;
    }

    /// <summary>
    /// Event and LevelBegin triggers both run a text sequence of steps.
    /// </summary>
    bool IsEventTrigger ( ETriggerType type ) {
        if ( type == ETriggerType.Event || type == ETriggerType.LevelBegin ) {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Creates a running entry for the trigger and appends it; Update processes it once fActiveTime
    /// is reached. For event-type triggers, stringName is split into one step per non-empty line,
    /// and ActiveEventSequence walks these steps with iSubSearchIndex as the position.
    /// </summary>
    public void ActiveEvent ( stAreaTrigger trigger ) {
        stActiveTrigger sa = new stActiveTrigger();

        InitActiveTrigger(sa , trigger);
        sa.group = trigger;
        sa.iSubSearchIndex = 0;
        m_ActiveTriggers.Add(sa);

        if ( IsEventTrigger(trigger.TriggerType) ) {
            sa.m_EventSequence = trigger.stringName.Split(new char[] { '\n' , '\r'} , StringSplitOptions.RemoveEmptyEntries);
        }
    }

    /// <summary>
    /// Splits a timeline entry into name and delay. Only a comma after the first character counts.
    /// When there is one, the text is split on every comma: the first piece is the name and the
    /// second is parsed as the delay. "Boss,1500" gives "Boss" and 1500, "Boss" gives "Boss" and 0,
    /// and a delay that does not parse leaves 0.
    /// </summary>
    string ParseEventNameAndDelay ( string par , ref int iDelay ) {
        int i = 0;
        iDelay = 0;
        for ( int iIndex = par.Length - 1 ; iIndex > 0 ; --iIndex ) {
            if ( par[iIndex] == ',' ) {
                i = iIndex;
                break;
            }
        }
        if ( i == 0 ) {
            return par;
        }
        string[] strs = par.Split(',');
        int.TryParse(strs[1] , out iDelay);
        return strs[0];
    }

    /// <summary>
    /// Rebuilds m_iProduceMonsterIndexs for random-order spawning. Callers run it on room change,
    /// on endless restart and when the setting changes.
    /// </summary>
    void GenProduceMonsterIndexs () {
        m_iProduceMonsterIndexs.Clear();
        if ( m_bRandOrderProduceMonster == false ) {
            return;
        }

        // The pool holds only ProduceMonster events in the current room, from the current event onward. It
        // is empty unless random order is on.
        for ( int i = m_iEventIndex ; i < m_TimeEvents.Length ; ++i ) {
            int iDelay = 0;
            string eventName = ParseEventNameAndDelay(m_TimeEvents[i].EventName, ref iDelay);

            stAreaTrigger trigger = FindMainlineTrigger(eventName);
            if ( trigger != null && trigger.iRoomIndex == m_iCurrentRoomIndex && trigger.TriggerType == ETriggerType.ProduceMonster ) {
                m_iProduceMonsterIndexs.Add(i);
            }
        }
    }

    /// <summary>
    /// Starts the timeline event at m_iEventIndex. It clears any pending auto timer, resolves the
    /// entry's name to a valid mainline trigger, and then either moves to the next room or
    /// activates the trigger by name. It advances m_iEventIndex itself only to skip names with no
    /// valid trigger; the normal advance comes from EndTrigger or from the auto timer in Update.
    /// </summary>
    public void NextEvent () {
        m_fAutoActiveTirggerTime = 0;
        // Past the end: an endless level wraps to event 0 and goes on with it. Otherwise the
        // listed modes simply stop, and any other mode sends Leave_Level.
        if (m_iEventIndex < 0 || m_iEventIndex >= m_TimeEvents.Length) {
            if (m_bEndlessLevel) {
                m_iEventIndex = 0;
                GenProduceMonsterIndexs();
            } else {
                if (Singleton<DataCenter>.Ins.m_CombatData.m_Mode == LevelMode.Experience ||
                    Singleton<DataCenter>.Ins.m_CombatData.m_Mode == LevelMode.Challenge ||
                    Singleton<DataCenter>.Ins.m_CombatData.m_Mode == LevelMode.Arena ||
                    Singleton<DataCenter>.Ins.m_CombatData.m_Mode == LevelMode.Yuanzheng ||
                    Singleton<DataCenter>.Ins.m_CombatData.m_Mode == LevelMode.FriendChallange) {
                    return;
                }

                SendEventToLogic(CombatEvent.Leave_Level, 0);
                return;
            }
        }

        int iDelay = 0;
        string eventName = ParseEventNameAndDelay(m_TimeEvents[m_iEventIndex].EventName, ref iDelay);

        stAreaTrigger trigger = FindMainlineTrigger(eventName);
        // No valid trigger for this name: skip to the next entry by recursion, which also handles
        // reaching the end of the timeline.
        if (trigger == null) {
            m_iEventIndex++;
            NextEvent();
        }
        if (trigger == null) {
            return ;
        }

        // An event for a later room is not activated here. The room index moves up by one, range
        // triggers and the random pool are reset, and Player_Leave_Room is sent with the room
        // being left. The same event is tried again when the next Player_Enter_Room calls
        // NextEvent.
        if (trigger.iRoomIndex > m_iCurrentRoomIndex) {
            m_iCurrentRoomIndex++;
            m_RangeTriggers.Clear();
            GenProduceMonsterIndexs();
            SendEventToLogic(CombatEvent.Player_Leave_Room, m_iCurrentRoomIndex - 1);
        } else {
            // In random order, another ProduceMonster event from the current room replaces the one at
            // m_iEventIndex, and that index is removed from the pool. m_iEventIndex itself still
            // moves one step at a time.
            if (trigger.TriggerType == ETriggerType.ProduceMonster && m_bRandOrderProduceMonster && m_iProduceMonsterIndexs.Count > 0) {
                int iIndex = 0;
                if (m_iProduceMonsterIndexs.Count > 1) {
                    iIndex = UnityEngine.Random.Range(0, m_iProduceMonsterIndexs.Count);
                }

                int iOldEventIndex = m_iProduceMonsterIndexs[iIndex];

                eventName = ParseEventNameAndDelay(m_TimeEvents[iOldEventIndex].EventName, ref iDelay);
                m_iProduceMonsterIndexs.RemoveAt(iIndex);
            }

            // Activates by name, so every valid trigger with that name starts, possibly as several
            // entries.
            ActiveMainlineTriggerFromName(eventName);
            
            // 为下一个触发器创建一个定时器，以当前触发器为时间参照
            if (m_iEventIndex + 1 < m_TimeEvents.Length) {
                int iDelayNext = 0;
                string EventNameNext = ParseEventNameAndDelay(m_TimeEvents[m_iEventIndex + 1].EventName, ref iDelayNext);
                stAreaTrigger triggerNext = FindMainlineTrigger(EventNameNext);
                // Only a positive delay whose trigger lies in the current room arms the timer. A
                // delay of 1500 sets it to Time.time + 1.5 s, after which Update advances
                // m_iEventIndex and calls NextEvent. Without a timer, the next event waits for the
                // active triggers to end.
                if (iDelayNext > 0 && triggerNext != null && triggerNext.iRoomIndex == m_iCurrentRoomIndex) {
                    m_fAutoActiveTirggerTime = Time.time + (iDelayNext * 0.001f);
                }
            }

            // 如果事件驱动中包含了ProduceMonster类型的触发器，需要给玩家传下去一个游戏结束所需要的时间的信息
            int iTime = Int32.MaxValue;

            // iTime is the smallest iTimeDelay among active ProduceMonster triggers. Int32.MaxValue means
            // there is none, and then no countdown is sent.
            for (int index = 0; index < m_ActiveTriggers.Count; ++index) {
                if (m_ActiveTriggers[index].trigger.TriggerType == ETriggerType.ProduceMonster) {
                    iTime = Mathf.Min(iTime, m_ActiveTriggers[index].trigger.iTimeDelay);
                }
            }

            if (iTime != Int32.MaxValue) {
                SendEventToLogic(CombatEvent.Level_Trigger_CountDown, 0, iTime);
            }
        }
    }

    /// <summary>
    /// Resolves a name from a sequence step to an actor uid, ignoring case in every comparison.
    /// npc1 to npc3 come from LevelMG, actor1 is the leader, and actor2 to actor4 are
    /// m_PlayerActorIds[1] to [3]. Any other name is looked up among spawned monsters below, and 0
    /// is returned when nothing matches.
    /// </summary>
    int GetCharacterID ( string str ) {
        if ( string.Compare(str , "npc1" , true) == 0 || string.Compare(str , "npc2" , true) == 0 || string.Compare(str , "npc3" , true) == 0 ) {
            return LevelMG.Ins.getUidByActorName(str);
        } else if ( string.Compare(str,"actor1",true) == 0 ) {
            return Singleton<DataCenter>.Ins.m_CombatData.GetLeaderID();
        } else if ( string.Compare(str,"actor2",true) == 0 ) {
            return Singleton<DataCenter>.Ins.m_CombatData.m_PlayerActorIds[1];
        } else if ( string.Compare(str,"actor3",true) == 0 ) {
            return Singleton<DataCenter>.Ins.m_CombatData.m_PlayerActorIds[2];
        } else if ( string.Compare(str,"actor4",true) == 0 ) {
            return Singleton<DataCenter>.Ins.m_CombatData.m_PlayerActorIds[3];
        }
        for ( int i = 0 ; i < m_ActiveTriggers.Count ; ++i ) {
            string trigger_name = m_ActiveTriggers[i].trigger.TriggerName;
            // Matches a ProduceMonster trigger whose name is a case-insensitive prefix of str. A trailing
            // digit then selects the monster slot: name "Wave" with str "Wave3" gives slot 3. A
            // digit outside 0..4 falls back to slot 0.
            if ( m_ActiveTriggers[i].trigger.TriggerType == ETriggerType.ProduceMonster &&
                string.Compare(str , 0 , trigger_name , 0 , trigger_name.Length , true) == 0 ) {
                int iIndex = 0;
                if ( str.Length > trigger_name.Length ) {
                    iIndex = ( str[str.Length - 1] - '0' );
                    if ( iIndex < 0 || iIndex >= 5 ) {
                        iIndex = 0;
                    }
                }
                return m_ActiveTriggers[i].mMonsterID[iIndex];
            }
        }
        return 0;
    }

    /// <summary>
    /// Finish callback of a PlayAnimation step. It makes the first event trigger waiting on that
    /// step due now, so ProcessTrigger moves to the next step without waiting for the
    /// animation-length timer.
    /// </summary>
    public void OnFinishedPlayAnimation () {
        for ( int i = 0 ; i < m_ActiveTriggers.Count ; ++i ) {
            if ( IsEventTrigger(m_ActiveTriggers[i].trigger.TriggerType) && m_ActiveTriggers[i].iSubTypeType == (int)ETriggerEventType.PlayAnimation ) {
                m_ActiveTriggers[i].fActiveTime = Time.time;
                break;
            }
        }
    }

    /// <summary>
    /// Same pattern for a Die step, although ActiveEventSequence already makes that step due at
    /// once.
    /// </summary>
    public void OnFinishedDie () {
        for ( int i = 0 ; i < m_ActiveTriggers.Count ; ++i ) {
            if ( IsEventTrigger(m_ActiveTriggers[i].trigger.TriggerType) && m_ActiveTriggers[i].iSubTypeType == (int)ETriggerEventType.Die ) {
                m_ActiveTriggers[i].fActiveTime = Time.time;
                break;
            }
        }
    }

    /// <summary>
    /// Finish callback of a Move step. Without it the step waits for its 600 s ceiling.
    /// </summary>
    public void OnFinishedEnterOneRole () {
        for ( int i = 0 ; i < m_ActiveTriggers.Count ; ++i ) {
            if ( IsEventTrigger(m_ActiveTriggers[i].trigger.TriggerType) && m_ActiveTriggers[i].iSubTypeType == (int)ETriggerEventType.Move ) {
                m_ActiveTriggers[i].fActiveTime = Time.time;
                break;
            }
        }
    }

    /// <summary>
    /// Runs the step at iSubSearchIndex in an event trigger's sequence. Each step is a line of
    /// fields split on ',' or '#', with the ETriggerEventType name first. The step sets how long
    /// the trigger waits before ProcessTrigger calls this again: no wait, a fixed time, or until a
    /// callback or UI_Fini_Dialog resets fActiveTime.
    /// </summary>
    void ActiveEventSequence ( int i ) {
        int iIndex = m_ActiveTriggers[i].iSubSearchIndex;
        // Past the last step: mark the trigger finished and end it. Ending it may start a
        // sub-trigger instead of removing the entry.
        if ( iIndex >= m_ActiveTriggers[i].m_EventSequence.Length ) {
            m_ActiveTriggers[i].iTriggerIDIndex = 5;
            m_ActiveTriggers[i].fActiveTime = 0;
            EndTrigger(i);
            return;
        }
        string[] strs           = m_ActiveTriggers[i].m_EventSequence[iIndex].Split(new char[] { ',' , '#'});
        string tagName          = strs[0];
        // Enum.Parse is case-sensitive and throws on a tag that is not an ETriggerEventType name,
        // so sequence text must use the exact enum names.
        ETriggerEventType type  = (ETriggerEventType)Enum.Parse(typeof(ETriggerEventType) , tagName);

        m_ActiveTriggers[i].iSubTypeType    = (int)type;
        // Default wait of 600 s, which most steps overwrite below; a Move step keeps it as the
        // upper bound before its callback arrives.
        m_ActiveTriggers[i].fActiveTime     = Time.time + 600.0f;

        if (type == ETriggerEventType.Dialog) {
            int iActor = 0;
            int iIndex2 = 1;
            // With three or more fields, the second names the speaker: "Dialog,npc1,1001" gives
            // the npc1 uid and dialog 1001, while "Dialog,1001" uses actor 0. The dialog id is
            // kept in iSubParameter so that UI_Fini_Dialog can match it.
            if (strs.Length > 2) {
                iActor = GetCharacterID(strs[1]);
                iIndex2 = 2;
            }

            Int32.TryParse(strs[iIndex2], out m_ActiveTriggers[i].iSubParameter);
            // An id with no config does not block the sequence: the step becomes due now.
            if (!ActiveDialogFromID(i, iActor, m_ActiveTriggers[i].iSubParameter)) {
                m_ActiveTriggers[i].fActiveTime = Time.time;
            }
        } else if ( type == ETriggerEventType.Die ) {
            // Kills the named actor if it exists and moves on at once, without waiting for
            // OnFinishedDie.
            m_ActiveTriggers[i].iSubParameter = GetCharacterID(strs[1]);
            m_ActiveTriggers[i].fActiveTime = Time.time;
            iCombatInstance ici = CombatSystem.Ins.getInstanceFromUid(m_ActiveTriggers[i].iSubParameter);
            if (ici != null) {
                ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_Action_Die, m_ActiveTriggers[i].iSubParameter, ActorWayOfDeath.Killed);
            }
        }else if ( type == ETriggerEventType.Move ) {
            m_ActiveTriggers[i].iSubParameter = GetCharacterID(strs[1]);
            Vector3 vPos = Vector3.zero;
            // Fields 2 and 3 are the target x and y, so "Move,actor1,3.5,0" sends the leader to
            // (3.5, 0); text that does not parse leaves 0.
            float.TryParse(strs[2] , out vPos.x);
            float.TryParse(strs[3] , out vPos.y);
            ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_Action_Move_To_Pos, m_ActiveTriggers[i].iSubParameter, vPos, OnFinishedEnterOneRole);
        } else if ( type == ETriggerEventType.PlayAnimation ) {
            m_ActiveTriggers[i].iSubParameter = GetCharacterID(strs[1]);
            // Waits for the animation length from the actor's DBAnimator, or 1 s when the actor or
            // the animator is missing; OnFinishedPlayAnimation can end the wait earlier.
            float fAnimationLen = 1.0f;
            DBAnimator animator = null;
            iCombatInstance instance = CombatSystem.Ins.getInstanceFromUid(m_ActiveTriggers[i].iSubParameter);
            if (instance != null) {
                animator = instance.GetComponentInChildren<DBAnimator>();
            }
            if (animator != null) {
                fAnimationLen = animator.getTime(strs[2]);
            }
            ClientLogic.Ins.SendEventToCombat(CombatEvent.Actor_View_Play_Animation, m_ActiveTriggers[i].iSubParameter, strs[2] , OnFinishedPlayAnimation);
            m_ActiveTriggers[i].fActiveTime = Time.time + fAnimationLen;
        } else if ( type == ETriggerEventType.FadeScreen) {
            float fDelay = 1.0f;
            m_ActiveTriggers[i].fActiveTime = Time.time + fDelay;
            int fadeType = 0;
            Int32.TryParse(strs[1], out fadeType);
            // The fade argument is 2 - fadeType clamped to 1..3: fadeType 0 gives 2, 1 gives 1,
            // and -1 or less gives 3. The step waits for the 1 s fade.
            BlackSceneEffect.Init().StartPlayAlpha(Mathf.Clamp(2 - fadeType, 1, 3), fDelay);
            ClientLogic.Ins.SendEventToLogic(CombatEvent.UI_Tuto_Finish_FadeScreen, 0, 0);
        } else  if ( type == ETriggerEventType.CoverScreen) {
 	        float fDelay = 1.0f;
            m_ActiveTriggers[i].fActiveTime = Time.time + fDelay;
            int fadeType = 0;
            Int32.TryParse(strs[1], out fadeType);
            // A non-zero fadeType hides all UI and shows the speed-up button; 0 only hides that
            // button. The move argument is 4 - fadeType clamped to 3..5, so 0 gives 4 and 1 gives
            // 3.
            if (fadeType != 0) {
                CombatSystem.Ins.BroadcastEvent(CombatEvent.UI_Hide_AllUI);
                ClientLogic.Ins.SendEventToLogic(CombatEvent.UI_Hide_AllUI, 0, 0);
                CombatSystem.Ins.BroadcastEvent(CombatEvent.UI_Show_SpeedUp_Btn);
            } else {
                CombatSystem.Ins.BroadcastEvent(CombatEvent.UI_Hide_SpeedUp_Btn);
            }

            BlackSceneEffect.Init().StartPlayMove(Mathf.Clamp(4 - fadeType, 3, 5), fDelay, 0.25f);

        } else if ( type == ETriggerEventType.PlayEffect ) {
            Vector3 vPos = Vector3.zero;
            float.TryParse(strs[2] , out vPos.x);
            float.TryParse(strs[3] , out vPos.y);
            LevelEffectManager.Ins.PlayEffect(strs[1], vPos , 60 * 60);
            m_ActiveTriggers[i].fActiveTime = Time.time;
        } else if ( type == ETriggerEventType.AI ) {
            int iAI = 0;
            Int32.TryParse(strs[1] , out iAI);
            // Any positive value enables AI; 0, a negative value or text that does not parse
            // disables it.
            Singleton<AIMG>.Ins.EnableAI(iAI > 0);
            m_ActiveTriggers[i].fActiveTime = Time.time;
        } else if ( type == ETriggerEventType.CreateNpc ) {
            m_ActiveTriggers[i].fActiveTime = Time.time;
            // Starts script-mode triggers by name. They run as separate entries, and this step
            // does not wait for them.
            ActiveScriptTriggerFromName(strs[1]);
        } else if ( type == ETriggerEventType.StartRoomTimeCountDown ) {
            int iRoomTime = 0;
            Int32.TryParse(strs[1] , out iRoomTime);
            SendEventToLogic(CombatEvent.Level_Start_Time_CountDown , 0 , new CombatEventData( iRoomTime , 0 , false));
            m_ActiveTriggers[i].fActiveTime = Time.time;
        } else if ( type == ETriggerEventType.EndRoomTimeCountDown ) {
            SendEventToLogic(CombatEvent.Level_End_Time_CountDown);
            m_ActiveTriggers[i].fActiveTime = Time.time;
        }

        // Moves to the next step only while the entry still exists at index i.
        if ( i < m_ActiveTriggers.Count ) {
            m_ActiveTriggers[i].iSubSearchIndex++;
        }
    }

    /// <summary>
    /// Shows dialog id for roleID if the event config table has it. On success the trigger waits up
    /// to 3600 s for UI_Fini_Dialog, and iTriggerIDIndex moves past the shown slot, which is why
    /// the finish handler looks one slot back. Returns false for id 0 or an unknown id and leaves
    /// the timing to the caller.
    /// </summary>
    bool ActiveDialogFromID ( int i , int roleID , int id ) {
        EventBaseConfig trigger = null;
        if ( id != 0 ) {
            trigger = Singleton<ConfigMG>.Ins.m_EventBaseTable.GetConfigByKey(id);
        }
        if ( trigger != null ) {
            m_ActiveTriggers[i].fActiveTime = Time.time + 3600.0f;
            m_ActiveTriggers[i].iTriggerIDIndex++;
            CombatEventData data = new CombatEventData(id , roleID);
            SendEventToLogic(CombatEvent.UI_Show_Dialog, 0, data);
            return true;
        }
        return false;
    }

    /// <summary>
    /// Shows the dialog in slot iTriggerIDIndex of a Dialog-type trigger. An empty slot, or slot 5,
    /// gives id 0, which ends the trigger, so a Dialog trigger plays its slots in order up to the
    /// first empty one.
    /// </summary>
    void ActiveDialogEvent ( int i ) {
        int id = GetDialogID(m_ActiveTriggers[i].trigger , m_ActiveTriggers[i].iTriggerIDIndex);
        if ( ActiveDialogFromID(i , 0 , id) == false ) {
            m_ActiveTriggers[i].iTriggerIDIndex = 5;
            m_ActiveTriggers[i].fActiveTime = 0;
            EndTrigger(i);
        }
    }

    /// <summary>
    /// Adds every positive monster id from all valid mainline ProduceMonster triggers with this
    /// name, skipping ids already in the list.
    /// </summary>
    void GetProduceMonsterIDTrigger ( string triggerName, ref List<int> ids ) {
        for ( int i = 0 ; i < m_AreaTriggers.Length ; ++i ) {
            if ( m_AreaTriggers[i].TriggerType == ETriggerType.ProduceMonster && string.Compare(m_AreaTriggers[i].TriggerName , triggerName) == 0 ) {
                if ( ValidateMainLineTrigger(m_AreaTriggers[i]) ) {
                    for ( int j = 0 ; j < 5 ; ++j ) {
                        int monsterID = GetMonsterID(m_AreaTriggers[i] , j);
                        if ( monsterID > 0 && !ids.Contains(monsterID) ) {
                            ids.Add(monsterID);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Collects the distinct monster ids of up to iWaveCount ProduceMonster waves on the timeline.
    /// Only timeline entries whose name resolves to a valid ProduceMonster trigger count as waves.
    /// </summary>
    public List<int> GetProduceMonsterIDs( int iStartWave , int iWaveCount ) {
        int iStart = 0;
        int iCurrentWave = 0;
        // For iStartWave above 1, the scan starts just after wave iStartWave - 1. With iStartWave
        // 3, the second wave makes (2 + 1) >= 3 true, and iStart becomes the entry after it.
        // iStartWave 1 and 2 both start after the first wave, and 0 or less starts at entry 0.
        if ( iStartWave > 0 ) {
            iStart = m_TimeEvents.Length;
            for ( int i = 0 ; i < m_TimeEvents.Length ; ++i ) {
                int iDelay = 0;
                stAreaTrigger trigger = FindMainlineTrigger(ParseEventNameAndDelay(m_TimeEvents[i].EventName, ref iDelay));
                if ( trigger != null && trigger.TriggerType == ETriggerType.ProduceMonster ) {
                    ++iCurrentWave;
                    if ( ( iCurrentWave + 1 ) >= iStartWave ) {
                        iStart = i + 1;
                        break;
                    }
                }
            }
        }

        // Returns null when no entries remain after the start point, which includes the case where
        // fewer waves exist than requested.
        if ( iStart >= m_TimeEvents.Length ) {
            return null;
        }
        List<int> arr2 = new List<int>();

        iCurrentWave = 0;
        for ( int i = iStart ; i < m_TimeEvents.Length ; ++i ) {
            int iDelay = 0;
            stAreaTrigger trigger = FindMainlineTrigger(ParseEventNameAndDelay(m_TimeEvents[i].EventName, ref iDelay));
            if ( trigger != null && trigger.TriggerType == ETriggerType.ProduceMonster ) {
                GetProduceMonsterIDTrigger(trigger.TriggerName , ref arr2);
                ++iCurrentWave;
                // iCurrentWave is at least 1 when it is compared, so an iWaveCount of 0 or less
                // collects every remaining wave.
                if ( iCurrentWave == iWaveCount ) {
                    break;
                }
            }
        }
        return arr2;
    }

    /// <summary>
    /// Only Arcade mode looks up live HP, through ArcadeMG, and an HP of 0 counts as dead. Every
    /// other mode, Yuanzheng included, keeps 9999 and returns false.
    /// </summary>
    bool isHasDead(int id) {
        int ipower = 9999;
        switch (Singleton<DataCenter>.Ins.m_CombatData.m_Mode) {
            case LevelMode.Yuanzheng:
                break;
            case LevelMode.Arcade:
                ipower = Singleton<ArcadeMG>.Ins.getRealTimeHp( id );
                break;
            default:break;
        }

        if ( ipower == 0 ) {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Runs one due step of the active trigger at i. fActiveTime 0 means the trigger is parked
    /// until an outside event acts on it; a future time means it is not yet due. Each step first
    /// reschedules by the trigger's iInterval in seconds, and the branches below may override that
    /// time.
    /// </summary>
    void ProcessTrigger ( int i ) {
        if ( i >= m_ActiveTriggers.Count ) {
            return ;
        }

        if ( m_ActiveTriggers[i].fActiveTime == 0 || m_ActiveTriggers[i].fActiveTime > Time.time ) {
            return;
        }

        m_ActiveTriggers[i].fActiveTime = Time.time + m_ActiveTriggers[i].trigger.iInterval;

        if ( m_ActiveTriggers[i].trigger.TriggerType == ETriggerType.ProduceMonster ) {
            // A ProduceMonster trigger spawns one monster per iInterval, from slot iTriggerIDIndex 0..4. A
            // zero ID, or index 5, marks the wave as fully spawned.
            int iMonsterID = GetMonsterID(m_ActiveTriggers[i].trigger , m_ActiveTriggers[i].iTriggerIDIndex);
            if ( iMonsterID != 0 ) {
                if ( m_ActiveTriggers[i].mMonsterID == null ) {
                    m_ActiveTriggers[i].mMonsterID = new int [5];
                }

                // stringName1 sets the evolution level: "2,5" picks an integer from 2 to 4 because
                // Random.Range excludes the upper int bound, "3" gives 3, and an empty value gives
                // 0.
                int iEvolution = 0;
                if ( string.IsNullOrEmpty(m_ActiveTriggers[i].trigger.stringName1) == false ) {
                    string[] ev1 = m_ActiveTriggers[i].trigger.stringName1.Split(',');
                    int min;
                    Int32.TryParse(ev1[0],out min);
                    if ( ev1.Length >= 2 ) {
                        int max;
                        Int32.TryParse(ev1[1],out max);
                        iEvolution = UnityEngine.Random.Range(min , max);
                    } else {
                        iEvolution = min;
                    }
                }
                int iParameter = m_ActiveTriggers[i].trigger.iParameter;

                long llTemp = System.DateTime.Now.Ticks;
                Vector3 pos = new Vector3(m_ActiveTriggers[i].trigger.fPositionX , m_ActiveTriggers[i].trigger.fPositionY , 0);
                int iTeam = m_ActiveTriggers[i].trigger.iTeam;
                // The returned uid is stored in the slot just spawned, so Actor_Action_Die can
                // count it and GetCharacterID can find it.
                m_ActiveTriggers[i].mMonsterID[m_ActiveTriggers[i].iTriggerIDIndex] = ClientLogic.Ins._actorLogic.CreateMonster(iMonsterID, pos, iParameter, iEvolution, m_iMonsterWaveCount, iTeam);
                m_Times["CreateMonster"] = System.DateTime.Now.Ticks - llTemp;
                if (m_Times["CreateMonster"] > 0) {
                    // Ticks are 100 ns, so dividing by 10 logs microseconds.
                    FileLogMG.Debug("CreateMonster " + m_Times["CreateMonster"] / 10);
                }

                // Team 1 monsters are also marked in the combat actor data.
                if ( m_ActiveTriggers[i].trigger.iTeam == 1 ) {
                    Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[m_ActiveTriggers[i].mMonsterID[m_ActiveTriggers[i].iTriggerIDIndex]]._Team = 1;
                }

                // A positive iCountdownTime starts a level countdown bound to this monster and
                // passes iDisableCoundownOnDie along.
                if ( m_ActiveTriggers[i].trigger.iCountdownTime > 0 ) {
                    SendEventToLogic(CombatEvent.Level_Start_Time_CountDown , 0 , 
                        new CombatEventData( m_ActiveTriggers[i].trigger.iCountdownTime , 
                            m_ActiveTriggers[i].mMonsterID[m_ActiveTriggers[i].iTriggerIDIndex],
                            m_ActiveTriggers[i].trigger.iDisableCoundownOnDie));
                }
                // For ProduceMonster, stringName is an "x,y" point that the new monster is sent
                // to.
                if ( string.IsNullOrEmpty(m_ActiveTriggers[i].trigger.stringName) == false ) {
                    string[] vec = m_ActiveTriggers[i].trigger.stringName.Split(',');
                    Vector3 vPos = Vector3.zero;
                    float.TryParse(vec[0] , out vPos.x);
                    float.TryParse(vec[1] , out vPos.y);
                    ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_Action_Move_To_Pos, m_ActiveTriggers[i].mMonsterID[m_ActiveTriggers[i].iTriggerIDIndex], vPos);
                }
                m_ActiveTriggers[i].iTriggerIDIndex++;
                m_ActiveTriggers[i].iProduceMonsterAliveCount++;
            } else {
                // No more monsters to spawn: parking with fActiveTime 0 stops further steps. If
                // none is alive, the wave ends here; otherwise the death handler in OnRecvEvent
                // ends it when the alive count reaches 0.
                m_ActiveTriggers[i].iTriggerIDIndex = 5;
                m_ActiveTriggers[i].fActiveTime = 0;
                if ( m_ActiveTriggers[i].iProduceMonsterAliveCount == 0) {
                    IsAllMonsterKilled(i);
                    EndTrigger(i);
                }
            }
        } else if ( m_ActiveTriggers[i].trigger.TriggerType == ETriggerType.Dialog ) {
            ActiveDialogEvent(i);
        } else if ( IsEventTrigger(m_ActiveTriggers[i].trigger.TriggerType) ) {
            ActiveEventSequence(i);
        } else if ( m_ActiveTriggers[i].trigger.TriggerType == ETriggerType.Switch ) {
            // Switch triggers find a scene object by the name in stringName, activate it when
            // iParameter is positive and deactivate it otherwise, then end at once.
            GameObject obj = GameObject.Find(m_ActiveTriggers[i].trigger.stringName);
            if ( obj != null ) {
                obj.SetActive(m_ActiveTriggers[i].trigger.iParameter > 0 ? true : false);
            }
            m_ActiveTriggers[i].fActiveTime = 0;
            EndTrigger(i);
        }
    }

    /// <summary>
    /// Per-frame driver. A camera move or the disabled flag stops all trigger work for the frame.
    /// Otherwise it fires the delayed next event when due, tests range triggers, runs the one-time
    /// dead sweep and processes each active trigger. Lists are walked from the end because
    /// EndTrigger and TestRangerTrigger remove entries during the loops.
    /// </summary>
    private void Update() {
        if (m_Times == null) {
            m_Times = new Dictionary<string, long>();
            m_Times.Add("IsMoveing", 0);
            m_Times.Add("NextEvent", 0);
            m_Times.Add("TestRangerTriggers", 0);
            m_Times.Add("ProcessTriggers", 0);
        }

        m_SaveTime = System.DateTime.Now.Ticks;

        if ( m_bMoveCamera ) {
            if ( !CameraControl.Instance.IsMoveing() ) {
                m_bMoveCamera = false;
            }

            m_Times["IsMoveing"] = System.DateTime.Now.Ticks - m_SaveTime;
            m_SaveTime = System.DateTime.Now.Ticks;

			return;
		}

        if (!m_bEnabledTrigger) {
            return;
        }

        // The timer armed in NextEvent starts the next timeline event without waiting for the
        // current triggers to end. NextEvent clears the timer first, so each timer fires once.
        if (m_fAutoActiveTirggerTime != 0 && m_fAutoActiveTirggerTime <= Time.time) {
            m_iEventIndex++;
            NextEvent();
        }

        m_SaveTime = System.DateTime.Now.Ticks;

        for (int i = m_RangeTriggers.Count - 1; i >= 0; --i) {
            TestRangerTrigger(i);
        }

        m_Times["TestRangerTriggers"] = System.DateTime.Now.Ticks - m_SaveTime;
        m_SaveTime = System.DateTime.Now.Ticks;

        if ( hasDealDeadInTrigger == false && m_ActiveTriggers.Count > 0) {
            hasDealDeadInTrigger = true;
            // Ends each trigger whose current slot id reads as dead in isHasDead; outside Arcade
            // mode nothing ends here.
            for ( int i = m_ActiveTriggers.Count - 1 ; i >= 0 ; --i ) {
                int id = GetMonsterID(m_ActiveTriggers[i].trigger , m_ActiveTriggers[i].iTriggerIDIndex );
                if (isHasDead(id)) {
                    EndTrigger(i);
                }
            }
        }

        for (int i = m_ActiveTriggers.Count - 1; i >= 0; --i) {
            ProcessTrigger(i);
        }

        m_Times["ProcessTriggers"] = System.DateTime.Now.Ticks - m_SaveTime;
        m_SaveTime = System.DateTime.Now.Ticks;
    }

    /// <summary>
    /// Fires range trigger iIndex when any living actor in m_PlayerActorIds stands within its
    /// radius, which is the larger of fAreaWidth and fAreaHeight; a 3 by 5 area gives radius 5
    /// around its position. The trigger is activated and removed from the list, and the loop stops,
    /// so it fires at most once per collection.
    /// </summary>
    void TestRangerTrigger ( int iIndex ) {
        Vector2 eventPos = new Vector2(m_RangeTriggers[iIndex].fPositionX, m_RangeTriggers[iIndex].fPositionY);
        float fArea = Mathf.Max(m_RangeTriggers[iIndex].fAreaWidth, m_RangeTriggers[iIndex].fAreaHeight);

        foreach ( KeyValuePair<int , ActorData> pair in Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas ) {
            if ( pair.Value._State.IsState(ActorStateType.Dead) ) {
                continue;
            }
            bool bEnemy = Singleton<DataCenter>.Ins.m_CombatData.m_PlayerActorIds.Contains(pair.Key);
            if ( bEnemy ) {
                Vector2 actorPos = new Vector2(pair.Value._Transform.localPosition.x , pair.Value._Transform.localPosition.y);
                float fMag = (eventPos - actorPos).magnitude;
                if (fMag <= fArea)
                {
                    ActiveEvent (m_RangeTriggers [iIndex]);
                    m_RangeTriggers.RemoveAt (iIndex);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// For the ProduceMonster trigger at i, checks whether any other ProduceMonster entry is still
    /// active. If none is, an endless level counts a wave, pauses triggers and sends
    /// Produce_Monster_All_Die. Any other level looks ahead on the timeline and sends
    /// Level_Last_Monster_Die when no later MainLine ProduceMonster entry remains. Team 1 entries
    /// count as other waves here, unlike in EndTrigger.
    /// </summary>
    void IsAllMonsterKilled ( int i ) {
        if ( m_ActiveTriggers[i].trigger.TriggerType == ETriggerType.ProduceMonster ) {
            bool bIsAllKilled = true;
            for ( int j = 0 ; j < m_ActiveTriggers.Count ; ++j ) {
                if ( j != i && m_ActiveTriggers[j].trigger.TriggerType == ETriggerType.ProduceMonster ) {
                    bIsAllKilled = false;
                    break;
                }
            }

            if ( bIsAllKilled ) {
                if ( m_bEndlessLevel ) {
                    ++m_iMonsterWaveCount;
                    m_bEnabledTrigger = false;
                    SendEventToLogic(CombatEvent.Produce_Monster_All_Die, 0);
                } else {
                    bool bIsAllRemain = true;
                    for (int j = m_iEventIndex + 1; j < m_TimeEvents.Length; ++j) {
                        int iDelay = 0;
                        stAreaTrigger trigger = FindTriggerFromName(ParseEventNameAndDelay(m_TimeEvents[j].EventName, ref iDelay), ETriggerActiveMode.MainLine);
                        if (trigger != null && trigger.TriggerType == ETriggerType.ProduceMonster) {
                            bIsAllRemain = false;
                            break;
                        }
                    }
                    if (bIsAllRemain) {
                        SendEventToLogic(CombatEvent.Level_Last_Monster_Die, 0);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Finishes the trigger at i. The type and name are read first because SearchSubTrigger may
    /// replace or clear trigger. If a sub-trigger is found, the entry stays and runs it; otherwise
    /// Tuto_Trigger_End is broadcast and the entry is removed.
    /// </summary>
    void EndTrigger ( int i ) {
        if ( m_ActiveTriggers.Count <= i ) {
            return ;
        }

        ETriggerType eTriggerType = m_ActiveTriggers[i].trigger.TriggerType;
        string triggerName = m_ActiveTriggers[i].trigger.TriggerName;

        SearchSubTrigger(m_ActiveTriggers[i]);
        if ( m_ActiveTriggers[i].trigger != null ) {
            return ;
        }

        Singleton<NotificationMG>.Ins.Broadcast<string>(AllEvent.Tuto_Trigger_End, triggerName);

        m_ActiveTriggers.RemoveAt(i);

        // Team 1 ProduceMonster triggers are not counted, so they never hold back the level from
        // advancing.
        int iCount = 0;
        for ( int j = m_ActiveTriggers.Count - 1 ; j >= 0 ; --j ) {
            if ( m_ActiveTriggers[j].trigger.TriggerType == ETriggerType.ProduceMonster &&
                m_ActiveTriggers[j].trigger.iTeam == 1 ) {
                    continue;
            }
            ++iCount;
        }
        // With nothing left, the timeline moves on. A LevelBegin trigger first reports
        // Level_Prepared and continues only if the player has already entered the room; otherwise
        // Player_Enter_Room starts the next event.
        if ( iCount == 0 ) {
            m_iEventIndex++;
            if ( eTriggerType == ETriggerType.LevelBegin ) {
                SendEventToLogic(CombatEvent.Level_Prepared, 0);
            } 
            if ( eTriggerType != ETriggerType.LevelBegin || m_bPlayerEnterRoom == true ) {
                NextEvent();
            }
        }
    }

    /// <summary>
    /// Adds every RoleEnter trigger of the current room to m_RangeTriggers.
    /// </summary>
    void CollectRangerTrigger() {
        for (int i = 0; i < m_AreaTriggers.Length; ++i) {
            if (m_AreaTriggers[i].ActiveMode == ETriggerActiveMode.RoleEnter && m_AreaTriggers[i].iRoomIndex == m_iCurrentRoomIndex) {
                m_RangeTriggers.Add(m_AreaTriggers[i]);
            }
        }
    }

    /// <summary>
    /// Reacts to combat events; every path returns false.
    /// </summary>
    public override bool OnRecvEvent( CombatEvent eventName , int targetid , object data, delEventFinished onfinish = null )
    {
        if ( eventName == CombatEvent.Scene_Trigger_Stop ) {
            m_bEnabledTrigger = false;
        }
        if ( eventName == CombatEvent.Scene_Trigger_Continue ) {
            m_bEnabledTrigger = true;
        }
        if ( eventName == CombatEvent.Player_Enter_Room ) {
            CollectRangerTrigger();
            m_bPlayerEnterRoom = true;
            // While a LevelBegin trigger is still first in the list, NextEvent is left to
            // EndTrigger, so the opening trigger finishes before the timeline moves.
            if ( m_ActiveTriggers.Count > 0 && m_ActiveTriggers[0] != null && m_ActiveTriggers[0].trigger.TriggerType == ETriggerType.LevelBegin ) {
            } else {
                NextEvent();
            }
			return false;
        }
        if ( eventName == CombatEvent.Level_Trigger_Restart ) {
            m_bEnabledTrigger = true;
        }
        if ( eventName == CombatEvent.Level_Active_Trigger ) {
            string triggerName = data.ToString();
            ActiveScriptTriggerFromName(triggerName);
            return false;
        }
        if ( eventName == CombatEvent.Camera_Move ) {
            m_bMoveCamera = true;
            // Targets an odd multiple of CameraHalfWidth: room 0 gives 1 half-width and room 2
            // gives 5.
            CameraControl.Instance.SetCameraTarget((m_iCurrentRoomIndex * 2 + 1) * CameraControl.CameraHalfWidth);
        }
        if ( eventName == CombatEvent.Trigger_Event_End ) {
            for ( int i = 0 ; i < m_ActiveTriggers.Count ; ++i ) {
                // data is compared by reference with each entry's current trigger.
                if ( data == m_ActiveTriggers[i].trigger ) {
                    EndTrigger(i);
                }
            }
        }
        if ( eventName == CombatEvent.Actor_Action_Die ) {
            for ( int i = m_ActiveTriggers.Count - 1 ; i >= 0 ; --i ) {
                if ( m_ActiveTriggers[i].trigger.TriggerType != ETriggerType.ProduceMonster ) {
                    continue;
                }
                // A fully spawned team 1 wave ends on any reported death. Other waves count down
                // their alive monsters and end only when all are dead and spawning is done.
                if ( m_ActiveTriggers[i].trigger.iTeam == 1 && m_ActiveTriggers[i].iTriggerIDIndex >= 5 ) {
                    IsAllMonsterKilled(i);
                    EndTrigger(i);
                }else if ( IsActiveTriggerMonster(m_ActiveTriggers[i] , targetid) ) {
                    m_ActiveTriggers[i].iProduceMonsterAliveCount--;
                    if ( m_ActiveTriggers[i].iProduceMonsterAliveCount == 0 && m_ActiveTriggers[i].iTriggerIDIndex >= 5 ) {
                        IsAllMonsterKilled(i);
                        EndTrigger(i);
                    }
                }
            }
        }
        if ( eventName == CombatEvent.UI_Fini_Dialog ) {
            for ( int i = 0 ; i < m_ActiveTriggers.Count ; ++i ) {
                if ( IsEventTrigger(m_ActiveTriggers[i].trigger.TriggerType) ) {
                    // For an event trigger, the waiting Dialog step matches by its dialog id. For
                    // a Dialog-type trigger, the last shown slot is iTriggerIDIndex - 1, and a
                    // match shows the next slot at once.
                    if ( m_ActiveTriggers[i].iSubTypeType == (int)ETriggerEventType.Dialog &&
                        m_ActiveTriggers[i].iSubParameter == targetid ) {
                            m_ActiveTriggers[i].fActiveTime = Time.time;
                            break;
                    }
                } else if ( m_ActiveTriggers[i].trigger.TriggerType == ETriggerType.Dialog ) {
                    int id = GetDialogID(m_ActiveTriggers[i].trigger , m_ActiveTriggers[i].iTriggerIDIndex - 1);
                    if ( id == targetid ) {
                        m_ActiveTriggers[i].fActiveTime = Time.time;
                        ActiveDialogEvent(i);
                        break;
                    }
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Deserializes the scene's AreaTrigger XML into m_AreaTriggers. Returns false without touching
    /// the field when the loader returns null text.
    /// </summary>
    public bool LoadAreaTrigger ( string scenePath ) {
        string filename = scenePath + "AreaTrigger";

        string text = Singleton<InputOutputMG>.Ins.LoadLevelXml(filename);
        if ( text == null ) {
            return false;
        }

        XmlSerializer xml = new XmlSerializer(typeof(stAreaTrigger[]));
        StringReader sr = new StringReader(text);
        XmlTextReader r = new XmlTextReader(sr);

        m_AreaTriggers = (stAreaTrigger[])xml.Deserialize(r);

        r.Close();
        sr.Close();

        return true;
    }

    /// <summary>
    /// Rewinds the event and room indices, then loads the TimeTrigger XML into m_TimeEvents the
    /// same way. On null text the indices are still reset but the array is left as it was.
    /// </summary>
    public bool LoadTimeEvents ( string scenePath ) {
        m_iEventIndex = 0;
        m_iCurrentRoomIndex = 0;
        string filename = scenePath + "TimeTrigger";

        string text = Singleton<InputOutputMG>.Ins.LoadLevelXml(filename);
        if ( text == null ) {
            return false;
        }

        XmlSerializer xml = new XmlSerializer(typeof(TimeEventPair[]));
        StringReader sr = new StringReader(text);
        XmlTextReader r = new XmlTextReader(sr);

        m_TimeEvents = (TimeEventPair[])xml.Deserialize(r);

        r.Close();
        sr.Close();

        return true;
    }
}
