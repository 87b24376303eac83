/*
 * Base level statistics listener, added to a named GameObject. OnRecvEvent turns the seconds timer
 * on or off as combat and UI events arrive, and counts deaths of non-player actors into the shared
 * CombatData.killed. Update then turns elapsed frame time into whole seconds in
 * CombatData.secondUsed while the timer runs. Subclasses override OnRecvEvent, send the events
 * they don't handle here, and share _combatData, _isTimeUpdate and _timeAcc. OnRecvEvent returns
 * false on every path.
 */
using UnityEngine;

public class LevelStatLogic : iCombatLogic
{
    /// <summary>
    /// Cached CombatData. It is set in Awake and set again in OnRecvEvent if it is still null when
    /// an event arrives.
    /// </summary>
    protected CombatData _combatData;

    public static LevelStatLogic CreateLevelStatLogic()
    {	
		GameObject lslobject = GameObject.Find("LevelStatLogic");
		if(lslobject == null)
		{
            lslobject = new GameObject("LevelStatLogic");	
		}
        LevelStatLogic logic = lslobject.AddComponent<LevelStatLogic>();
        
        return logic;
    }

    private void Awake()
    {
        _combatData = Singleton<DataCenter>.Ins.m_CombatData;
    }

    public override bool OnRecvEvent(CombatEvent eventName, int targetid, object data, delEventFinished onfinish = null)
    {
        if (null == _combatData)
        {
            _combatData = Singleton<DataCenter>.Ins.m_CombatData;
        }

        switch (eventName)
        {
            case CombatEvent.Player_Enter_Room:
                // While an object named BlackSceneEffect exists, entering a room doesn't start the
                // timer; UI_Show_AllUI or Level_Trigger_Restart can start it later.
                if (GameObject.Find("BlackSceneEffect") == null)
                {
                    _isTimeUpdate = true;
                }
                break;
            case CombatEvent.UI_Show_AllUI:
                _isTimeUpdate = true;
                break;
            case CombatEvent.Leave_Level:
            case CombatEvent.UI_Hide_AllUI:
                _isTimeUpdate = false;
                break;

            case CombatEvent.Actor_Action_Die:
                int actorid = targetid;
                if (!Singleton<DataCenter>.Ins.m_CombatData.m_PlayerActorIds.Contains(actorid))
                {
                    // Only Arcade mode filters kills: an enemy found in m_CombatActorDatas counts
                    // only if its actor config Type is 1. In other modes, or when the actor has no
                    // combat data, every non-player death counts.
                    if (Singleton<DataCenter>.Ins.m_CombatData.m_Mode == LevelMode.Arcade && 
                        Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas.ContainsKey(actorid))
                    {
                        ActorData thisActor = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[actorid];
                        int thisActorConfigId = thisActor._OriginDatas._ConfigId;
                        // GetConfigByKey's result is used directly, so the config id must exist in
                        // the actor table.
                        int actorConfigtype = Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(thisActorConfigId).Type;
                        if (actorConfigtype == 1)
                        {
                            Singleton<DataCenter>.Ins.m_CombatData.killed += 1;
                        }
                    }
                    else
                    { 
                        Singleton<DataCenter>.Ins.m_CombatData.killed += 1;
                    }
                }
                break;
            case CombatEvent.Level_Failed:
            case CombatEvent.Produce_Monster_All_Die:
                _isTimeUpdate = false;
                break;
            case CombatEvent.Level_Trigger_Restart:
                _isTimeUpdate = true;
                break;
            case CombatEvent.Exit_Level:
                _isTimeUpdate = false;
                break;
        }
        return false;
    }

    protected float _timeAcc;
    protected bool _isTimeUpdate;
    protected virtual void Update()
    {
        if (!_isTimeUpdate)
        {
            return;
        }
        // Fractions carry over. With a 0.4 s frame time _timeAcc goes 0.4, 0.8, 1.2; at 1.2 one
        // second is added and 0.2 is kept. At most one second is added per frame, and anything
        // left over is counted on later frames.
        _timeAcc += Time.deltaTime;
        if (_timeAcc >= 1f)
        {
            _timeAcc -= 1;
            Singleton<DataCenter>.Ins.m_CombatData.secondUsed += 1;
        }
    }         
}
