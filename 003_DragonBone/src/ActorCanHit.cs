/*
 * Adds hit reactions. A be-hit event is ignored when it arrives within a protect interval after
 * the previous hit command ended; otherwise the default check decides whether it runs. Carrying
 * the event out enters the reused hit action. EndCurCmd stores the time whenever a be-hit command
 * finishes, and that time starts the next interval.
 */
using System;
using UnityEngine;

public class ActorCanHit : ActorCanCommand
{
    protected ActionBeHitted m_BeHittedAction = new ActionBeHitted();
    private float m_fLastHitTime = 0.0f;

    public ActorCanHit()
    {

    }
    /// <summary>
    /// Static, so it is read once and shared by every actor. The value 0 means not loaded yet, so a
    /// configured 0 is read again on every check.
    /// </summary>
    private static float m_fHitProtectTime = 0;
    protected override void InitEvent()
    {
        base.InitEvent();
        //被击事件
        m_EventCheckFuncArray.Add(CombatEvent.Actor_Action_BeHit, new m_EventCheckFunc(CheckHitActionCmd));
        m_EventCarryOnFuncArray.Add(CombatEvent.Actor_Action_BeHit, new m_EventCarryOnFunc(CarryOnHitActionCmd));
    }

    // 查询能否执行求打击功能
    protected Actor_Cmd_Carray_On_Type CheckHitActionCmd(object _Param)
    {
        if (m_fHitProtectTime == 0)
        {
            string time = Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("HitProtectInterval").Value;
            // The setting is in milliseconds; for example 500 becomes 0.5 seconds.
            m_fHitProtectTime = Convert.ToSingle(time) / 1000.0f;
        }

        // Uses real time, which ignores timeScale. If the last hit ended at 10.0 and the interval
        // is 0.5, a hit at 10.3 is ignored and one at 10.6 is checked.
        if (Time.realtimeSinceStartup - m_fLastHitTime < m_fHitProtectTime)
        {
            return Actor_Cmd_Carray_On_Type.Ignor;
        }

        return DefaultCheck(CombatEvent.Actor_Action_BeHit);
    }

    protected void CarryOnHitActionCmd(object _Param)
    {
        m_CurAction = m_BeHittedAction;
        CombatEventData Param = new CombatEventData(this, _Param);
        m_CurAction.Enter(Param);
    }

    public override void EndCurCmd()
    {
        if (CombatEvent.Actor_Action_BeHit == m_CurEvent)
        {
            // The stored time is when the hit reaction ends, not when it starts, so the protection
            // covers the whole reaction plus the interval.
            m_fLastHitTime = Time.realtimeSinceStartup;
        }

        base.EndCurCmd();
    }
}
