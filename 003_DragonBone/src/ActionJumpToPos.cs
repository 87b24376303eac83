/*
 * Performs a jump to a target position as a step machine driven by Update. It plays the take-off
 * clip, waits, slides a shadow object quickly to the target, snaps the actor there, waits again
 * and plays the landing clip. The landing clip's finish callback destroys the shadow and ends the
 * actor's current command. Update does not check m_bRunAction, so the steps advance whenever it is
 * called.
 */
using UnityEngine;

public class ActionJumpToPos:ActionBase
{
	public enum	Step
	{
		Begin,
		Up,
		ShadowMove,
		Stay,
		Down,
		End,
	}
	
    private const string c_UpAction = "skills1";
    private const string c_DownAction = "skills4";
    private Step			m_Step;
    private float m_fTime;
    private Vector3 m_vCurPos;
    private Vector3 m_vTargetPos;

    private GameObject m_Shadow;

    private ActorCanJump m_ActorRef;

    public override void Enter(object _Param = null)
    {
        CombatEventData _Data = (CombatEventData)_Param;
        m_ActorRef = (ActorCanJump)_Data.m_FirstObject;
        // The second object is the boxed Vector3 destination; its z goes through the same
        // ActorUtility.AdjustZValue helper that ActorViewFunc.ChangePos uses.
        m_vTargetPos = (Vector3)_Data.m_SecondObject;
        ActorUtility.AdjustZValue(ref m_vTargetPos);
        m_Step = Step.Begin;
    }
    public override void Update()
    {
        switch(m_Step)
        {
            case Step.Begin:
                Begin();
                break;
            case Step.Up:
                Up();
                break;
            case Step.ShadowMove:
                ShadowMove();
                break;
            case Step.Stay:
                Stay();
                break;
            case Step.Down:
                Down();
                // Setting End right after Down means the landing clip is started only once.
                m_Step = Step.End;
                break;
            default:
                break;
        }
    }
    private void Begin()
    {
        m_fTime = 0;
        m_Step = Step.Up;
        // The shadow is a new scene object named after the actor UID; OnFinishAction destroys it.
        m_Shadow = new GameObject("Shadow" + m_ActorRef._iUID);
        MeshObject _MeshObject = m_Shadow.AddComponent<MeshObject>();
        _MeshObject.SetFile("shadow", "HeadIconAtlas");
        m_vCurPos = m_ActorRef._ActorDataRef._Transform.position;
        m_Shadow.transform.position = m_vCurPos;
        // Down is started from the Down step once the Stay timer runs out.
        SendEventToCombat(CombatEvent.Actor_View_Play_Animation, m_ActorRef._iUID, c_UpAction, new delEventFinished(OnUpFinished));
    }
    private void OnUpFinished()
    {
    }
    private void Up()
    {
        // The check runs before frame time is added, so the step changes on the first frame after
        // 0.8 s has passed.
        if (m_fTime > 0.8f)
        {
			m_Step = Step.ShadowMove;
        }
        m_fTime += Time.deltaTime;
    }
    private void ShadowMove()
    {
        Vector3 vTarPos = m_Shadow.transform.position;
        Vector3 _vDir = m_vTargetPos - vTarPos;
        _vDir.Normalize();
        // Moves the shadow 4000 units per second toward the target.
        vTarPos = vTarPos + _vDir * 4000f * Time.deltaTime;
        //首先计算方向
        Vector3 v1 = m_vTargetPos - vTarPos;
        float fDist = v1.sqrMagnitude;
        v1.Normalize();
        // Counts as arrived when the remaining direction is exactly opposite the travel direction
        // (an overshoot) or the squared distance left is below one frame's step length. At 0.016 s
        // per frame that threshold is 64, which means within 8 units. Arrival snaps both the actor
        // and the shadow onto the target.
        if (v1 == -1 * _vDir || fDist < (4000 * Time.deltaTime))
        {
            m_fTime = 0;
            m_Step = Step.Stay;
            SendEventToCombat(CombatEvent.Actor_View_Change_Pos, m_ActorRef._iUID, m_vTargetPos);
            m_Shadow.transform.position = m_vTargetPos;
        }
        else
        {
            m_Shadow.transform.position = vTarPos;
        }
    }
    private void Stay()
    {
        if (m_fTime > 1.5f)
        {
			m_Step = Step.Down;
        }
        m_fTime += Time.deltaTime;
    }
    private void Down()
    {
        SendEventToCombat(CombatEvent.Actor_View_Play_Animation, m_ActorRef._iUID, c_DownAction, new delEventFinished(OnFinishAction));
    }
    protected void OnFinishAction()
    {
        // Within this class, OnFinishAction runs only as the landing clip's callback, so the
        // shadow lives until the landing clip ends.
        Object.Destroy(m_Shadow);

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
