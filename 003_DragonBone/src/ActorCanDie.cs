/*
 * Adds death handling to the actor chain. A die event or a scene-buff die event switches the
 * current action to one reused die action and then disables the actor's box collider. The
 * clear-die-actor event carries a dead actor's UID as its data. On that event this actor drops
 * queued commands aimed at the dead actor and frees any attack slots it held. Every other event
 * goes to the base class, and OnRecvEvent returns false on both paths.
 */
using UnityEngine;


public class ActorCanDie : ActorCanAttack
{
    /// <summary>
    /// Created once per actor and entered again by every die command.
    /// </summary>
    ActionDie m_ActionDie;

    public ActorCanDie()
    {
        m_ActionDie = new ActionDie();
    }

    //响应事件.
    public override bool OnRecvEvent(CombatEvent eventName, int targetid, object data, delEventFinished onfinish = null)
    {
        switch (eventName)
        {
            case CombatEvent.Actor_Action_Clear_Die_Actor:
                // The event data must be a boxed int UID, since both helpers cast it directly.
                ClearTargetEvent((int)data);
                ClearAttackSlot((int)data);
                break;

            default:
                base.OnRecvEvent(eventName, targetid, data, onfinish);
                break;
        }
        return false;
    }

    protected override void InitEvent()
    {
        base.InitEvent();

        // Both die events share one handler, so a scene-buff death plays the same die action as a
        // normal one.
        m_EventCarryOnFuncArray.Add(CombatEvent.Actor_Action_Die, new m_EventCarryOnFunc(CarryOnDieActionCmd));
        m_EventCarryOnFuncArray.Add(CombatEvent.SceneBuff_Actor_Action_Die, new m_EventCarryOnFunc(CarryOnDieActionCmd));
    }

    protected void CarryOnDieActionCmd(object _Param)
    {
        m_CurAction = m_ActionDie;
        m_CurAction.Enter(new EventData(this, _Param));

        // Runs after the die action has been entered, so a dead actor stops taking part in
        // BoxCollider checks.
        DisableCollision();//禁碰撞
    }

    protected void ClearTargetEvent(int iTarget)
    {
        // Walks the list backwards, so RemoveAt never shifts an entry that has not been visited
        // yet.
        for (int i = m_CmdList.Count - 1; i >= 0; i--)
        {
            CleanEachEvent(i, iTarget);
        }
    }

    private void CleanEachEvent(int iIndex, int iTarget)
    {
        // Each queued command keeps its event in the first object and that event's parameter in
        // the second.
        CombatEvent e = (CombatEvent)m_CmdList[iIndex].m_FirstObject;
        switch (e)
        {
            case CombatEvent.Actor_Action_Trace_Target:
            case CombatEvent.Actor_Action_Chase_Target:
                {
                    // For trace and chase commands the target UID sits one level deeper, as the
                    // first object of the command's CombatEventData.
                    CombatEventData data = (CombatEventData)(m_CmdList[iIndex].m_SecondObject);
                    if ((int)(data.m_FirstObject) != iTarget)
                    {
                        break;
                    }
                    // Index 0 is the command now running, so it is ended through EndCurCmd; later
                    // entries are only queued and are simply removed.
                    if (iIndex == 0)
                    {
                        EndCurCmd();
                    }
                    else
                    {
                        m_CmdList.RemoveAt(iIndex);
                    }
                }
                break;
            case CombatEvent.Actor_Action_Query_Attack_Target:
                {
                    if ((int)(m_CmdList[iIndex].m_SecondObject) != iTarget)
                    {
                        break;
                    }
                    if (iIndex == 0)
                    {
                        EndCurCmd();
                    }
                    else
                    {
                        m_CmdList.RemoveAt(iIndex);
                    }
                }
                break;
            case CombatEvent.Actor_Action_Attack_Target:
                {
                    // An attack command already running at index 0 is left alone; only queued
                    // attacks on the dead target are removed.
                    if ((int)(m_CmdList[iIndex].m_SecondObject) == iTarget)
                    {
                        if (iIndex != 0)
                        {
                            m_CmdList.RemoveAt(iIndex);
                        }
                    }
                }
                break;
            default:
                break;
        }
    }

    protected void ClearAttackSlot(int iTarget)
    {
        // The keys are copied first because writing dictionary values while enumerating its Keys
        // collection would invalidate the enumerator.
        System.Collections.Generic.List<int> arrKey = new System.Collections.Generic.List<int>(_ActorDataRef._AttackSlotDict.Keys);

        foreach (int index in arrKey)
        {
            // For example, if slot 2 holds UID 7 and actor 7 dies, slot 2 becomes 0 while the
            // other slots keep their values.
            if (_ActorDataRef._AttackSlotDict[index] == iTarget)
            {
                _ActorDataRef._AttackSlotDict[index] = 0;
            }
        }
    }

    protected void DisableCollision()
    {
        // If the transform has no BoxCollider, GetComponent returns null and nothing is changed.
        BoxCollider boxCol = _ActorDataRef._Transform.GetComponent<BoxCollider>();
        if (null != boxCol)
        {
            boxCol.enabled = false;
        }
    }
}
