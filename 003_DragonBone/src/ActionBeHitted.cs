/*
 * Plays a hit reaction on an actor and holds it stiff for a configured time before ending its
 * current command. The clip callback and Update test the same elapsed time, so the command ends
 * when the stiff time runs out, with idle filling any gap after a short hit clip.
 */
using log4net;
using UnityEngine;

public class ActionBeHitted:ActionBase
{
    private float m_ActionInterval;
    private ActorCanHit m_ActorRef;
    /// <summary>
    /// Shared by all instances and read from the HitStiffInterval setting in milliseconds, so 300
    /// becomes 0.3 s. A value of 0 counts as not loaded and is read again on the next Enter.
    /// </summary>
    private static float m_fStiffInterval = 0;
    public override void Enter(object _Param = null)
    {
        base.Enter(_Param);
		if (m_fStiffInterval == 0)
		{
			string strStiff =  Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("HitStiffInterval").Value;
            m_fStiffInterval = System.Convert.ToSingle(strStiff) / 1000.0f;
		}
        CombatEventData _TmpData = (CombatEventData)_Param;
        m_ActorRef = (ActorCanHit)_TmpData.m_FirstObject;
        // The second object names the hit clip to play.
        string _AniName = (string)_TmpData.m_SecondObject;
        m_ActionInterval = Time.realtimeSinceStartup;
        SendEventToCombat(CombatEvent.Actor_View_Play_Animation, m_ActorRef._iUID, _AniName, new delEventFinished(OnFinishHitAnimate));
    }
    public override void Update()
    {
        if(!m_bRunAction)
        {
            return;
        }
        if(Time.realtimeSinceStartup - m_ActionInterval >= m_fStiffInterval)
        {
            OnFinishAction();
            return;
        }
    }
    private void OnFinishHitAnimate()
    {
		if (Time.realtimeSinceStartup - m_ActionInterval >= m_fStiffInterval)
		{
		    OnFinishAction();
		}
		else
		{
		    // The hit clip ended before the stiff time did: show idle and let Update end the
		    // command.
		    SendEventToCombat(CombatEvent.Actor_View_Play_Animation, m_ActorRef._iUID, "idle");
		}
    }
    private void OnFinishAction()
    {
        if (m_ActorRef == null)
        {
            Exit(null);
        }
        else
        {
            m_ActorRef.EndCurCmd();
        }
    }
}
