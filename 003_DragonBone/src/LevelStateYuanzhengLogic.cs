/*
 * Expedition level listener. Entering a room broadcasts Role_Controller_Disable and resets
 * first-skill cooldowns through CombatData.setFirstSkillCD. Actor deaths go to
 * YuanzhengMG.OnActorDie, and Level_Arena_Start_Next_Combat is ignored. Nothing is forwarded to
 * LevelStatLogic, so its seconds timer and kill count stay idle.
 */
using UnityEngine;

public class LevelStateYuanzhengLogic : LevelStatLogic
{
    //--instance
    public static LevelStateYuanzhengLogic CreateLevelStatYuanzhengLogic()
    {
        GameObject lslobject = GameObject.Find("LevelStateYuanzhengLogic");
        if (lslobject == null)
        {
            lslobject = new GameObject("LevelStateYuanzhengLogic");
        }
        LevelStateYuanzhengLogic logic = lslobject.AddComponent<LevelStateYuanzhengLogic>();

        return logic;
    }

    public override bool OnRecvEvent(CombatEvent eventName, int targetid, object data, delEventFinished onfinish = null)
    {
        if (null == _combatData)
        {
            _combatData = Singleton<DataCenter>.Ins.m_CombatData;
        }
        switch (eventName)
        {
            case CombatEvent.Player_Enter_Room:// 这个事件发生在进入场景非常早的时间点
                // The broadcast comes before the cooldown reset, in this fixed order, on the early
                // room-entry event.
                CombatSystem.Ins.BroadcastEvent(CombatEvent.Role_Controller_Disable);
                Singleton<DataCenter>.Ins.m_CombatData.setFirstSkillCD();
                break;

            case CombatEvent.Actor_Action_Die:
            {
				Singleton<YuanzhengMG>.Ins.OnActorDie(targetid);              
                break;
            }
            case CombatEvent.Level_Arena_Start_Next_Combat:
            {
                break;
            }
        }
        return false;
    }  
}
