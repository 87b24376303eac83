/*
 * Start-action component that sends a jump-to-position event moving the actor toward the target's
 * position as of Start. It then calls the finish callback once the start delay has passed and
 * exits.
 */
using UnityEngine;

public class SkillTampFuncStartAction : SkillFuncStartAction
{
    public SkillTampFuncStartAction()
        : base ()
    {

    }

    void Start()
    {
        m_fTime = 0;
        Vector3 targetPos = DataCenter.Ins.m_CombatData.m_CombatActorDatas[m_Info._iTarget]._Transform.position;
        ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_Action_Jump_To_Pos, m_Info._iFrom, targetPos);
    }

    void Update()
    {
        m_fTime += Time.deltaTime;
        // _iStartDelay is in milliseconds, so 400 exits once 0.4 s have accumulated.
        if (m_fTime >= m_Info._iStartDelay / 1000f)
        {
            Exit();
        }
    }

    public override void Exit()
    {
        // The callback runs before base.Exit, so the owning skill moves to its next stage before
        // this component's own exit.
        if (m_Info._FinishCallBack != null)
        {
            m_Info._FinishCallBack();
        }
        base.Exit(); 
    }
}
