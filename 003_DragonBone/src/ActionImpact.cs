/*
 * Moves a charging actor to a point 432 units past the main camera's x on the side it faces,
 * keeping its starting y and z. The move is instant: the first running Update sends the target
 * position to the view and ends the command.
 */
using UnityEngine;
/// <summary>
/// 冲锋
/// </summary>
public class ActionImpact:ActionMoveToPosInTime
{
	protected float m_fSpeed;
    protected Vector3 m_vBeginPos;
    public override void Enter(object _Param = null)
    {
        // Sets the running flag directly instead of calling base.Enter.
        m_bRunAction = true;
        
        CombatEventData _TmpData = (CombatEventData)_Param;
        m_ActorRef = (ActorCanImpact)_TmpData.m_FirstObject;
        m_vBeginPos = m_ActorRef._ActorDataRef._Transform.position;
        m_vTargetPos = m_vCurentPos = m_vBeginPos;
        Vector3 _vScale = m_ActorRef._ActorDataRef._Transform.localScale;
        // Facing is read from localScale.z as written by the view's ChangeFace; z -1 heads toward
        // camera x + 432, and any other value toward camera x - 432.
        if(_vScale.z == -1)
        {
            m_vTargetPos.x = UnityEngine.Camera.main.transform.position.x + 432f;
        }
        else
        {
            m_vTargetPos.x = UnityEngine.Camera.main.transform.position.x  - 432f;
        }
        SendEventToCombat(CombatEvent.Actor_View_Play_Animation, m_ActorRef._iUID, "run");
    }
    public override void Update()
    {
        if (!m_bRunAction)
        {
            return;
        }
        if (null == m_ActorRef._ActorDataRef)
        {
			OnFinishAction();
			return;
        }
        m_vCurentPos = m_vTargetPos;
        SendEventToCombat(CombatEvent.Actor_View_Change_Pos, m_ActorRef._iUID, m_vCurentPos);
        OnFinishAction();
    }
}
