/*
 * Drives one melee attack cycle for an actor against a target as a per-frame step machine. The
 * steps are: check the cooldown, pause briefly, play the wind-up clip facing the target, then play
 * the follow-through clip and send a skill request to the server. Animation-finish callbacks from
 * the view advance the steps, while Update only polls timers and liveness. Each way out goes
 * through OnFinishAction, which ends the actor's current command. The cooldown fields outlive
 * Enter, so re-entering this instance before the cooldown has elapsed ends at once with idle
 * instead of attacking.
 */
using log4net;
using UnityEngine;

/// <summary>
/// 攻击行为
/// </summary>
public class ActionAttackObject:ActionBase
{
    private int m_iTargetId;            //目标ID
    private ActorCanAttack m_ActorRef;  //自己的引用
    /// <summary>
    /// Seconds left of the attack period after the wind-up. It is set in OnFinishPreAttackAnimate
    /// and compared in WaitCD against the time since m_fAttackCDBegin.
    /// </summary>
    private float m_fAttackCD;          //攻击CD
    private float m_fAttackCDBegin;     //攻击动作启始的时间

    private float m_fWaitNetResponse;   //等待服务器返回命令的间隔

    private float m_fPlayAnimateInterval;//播放动作的间隔
    private enum AttackStep : int       //攻击阶段
    {
        WaitCD = 0,
        WaitResponse,
        AttackAnimatePre,
        AttackAnimatePost,

        Attack_Monster_Stop,
    }
	private AttackStep m_AttackStep;
    /// <summary>
    /// 进入行为的准备工作 
    /// </summary>
    /// <param name="_Param"></param>
    public override void Enter(object _Param = null)
    {
        base.Enter(_Param);
        // _Param must be a CombatEventData holding the attacking actor first and the boxed int
        // target UID second; any other shape throws on these casts.
        CombatEventData _TmpData = (CombatEventData)_Param;
        m_ActorRef = (ActorCanAttack)_TmpData.m_FirstObject;
        m_iTargetId = (int)_TmpData.m_SecondObject;
        m_AttackStep = AttackStep.WaitCD;
        // Clip speeds are set once on entry, before the first wind-up plays.
        CalcuAttackAcc();
    }
    /// <summary>
    /// 每帧调用的更新接口
    /// </summary>
    public override void Update()
    {
        if (!m_bRunAction)
        {
            return;
        }
        // WaitResponse and AttackAnimatePre check that both actors are alive before acting. WaitCD
        // and AttackAnimatePost do not, so a follow-through already under way still runs to its
        // callback.
        switch(m_AttackStep)
        {
            case AttackStep.WaitCD:
                WaitCD();
                break;
            case AttackStep.WaitResponse:
                if (IsAlive())
                {
                    WaitResponse();
                }
                break;
            case AttackStep.AttackAnimatePre:
                if (IsAlive())
                {
                    CalcuAnimateTime();
                }
                break;
            // The timer still grows in this step, but the forced call is ignored by
            // OnFinishPreAttackAnimate's step check, so only the attack2 finish callback moves on.
            case AttackStep.AttackAnimatePost:
                CalcuAnimateTime();
                break;
            default:
                break;
        }
    }
    public override void Exit(object _Paaram = null)
    {
        base.Exit(null);
    }
    /// <summary>
    /// 发送请求到服务器
    /// </summary>
    public void StartAttackAnimate()
    {
        // Acts only from WaitResponse, so the wind-up starts just once per cycle.
        if(m_AttackStep != AttackStep.WaitResponse)
        {
            return;
        }
        if(!IsAlive())
        {
            return;
        }
        m_fPlayAnimateInterval = 0f;
        m_AttackStep = AttackStep.AttackAnimatePre;
        Vector3 _TargetPos = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[m_iTargetId]._Transform.position;
        Vector3 _Dir = _TargetPos - m_ActorRef._ActorDataRef._Transform.position;
        _Dir.Normalize();
        // Face the target: a target to the left (negative x) sends scale z 1, and one to the right
        // sends z -1. At equal x the facing is left unchanged.
        if(_Dir.x < 0)
        {
            _Dir = new Vector3(1,1,1);
            SendEventToCombat(CombatEvent.Actor_View_Change_Face,m_ActorRef._iUID,_Dir);
        }
        else if(_Dir.x > 0)
        {
            _Dir = new Vector3(1,1,-1);
            SendEventToCombat(CombatEvent.Actor_View_Change_Face,m_ActorRef._iUID,_Dir);
        }
        // The attack1 finish callback advances to the follow-through; CalcuAnimateTime forces that
        // call after 10 seconds if the callback never arrives.
        SendEventToCombat(CombatEvent.Actor_View_Play_Animation, m_ActorRef._iUID, "attack1", new delEventFinished(OnFinishPreAttackAnimate));
    }
    /// <summary>
    /// 等待CD的步骤
    /// </summary>
    private void WaitCD()
    {
        // The comparison is strict. On a fresh instance both fields are 0, so the first check
        // passes.
        if (Time.realtimeSinceStartup - m_fAttackCDBegin > m_fAttackCD)
        {
            m_AttackStep = AttackStep.WaitResponse;
            m_fWaitNetResponse = 0f;
        }
        else
        {
            // Still cooling down: show idle and give up this command rather than wait frames here.
            SendEventToCombat(CombatEvent.Actor_View_Play_Animation, m_ActorRef._iUID, "idle");
            OnFinishAction();
        }
    }
    /// <summary>
    /// 等待服务器返回的步骤
    /// </summary>
    private void WaitResponse()
    {
        m_fWaitNetResponse += Time.deltaTime;
        // Holds about 0.05 s of summed frame time before the wind-up starts.
        if(m_fWaitNetResponse > 0.05f)
        {
            StartAttackAnimate();
            m_fWaitNetResponse = 0f;
        }
    }
    /// <summary>
    /// 计算动画的时间
    /// </summary>
    private void CalcuAnimateTime()
    {
        // m_fPlayAnimateInterval is reset when the wind-up starts, so during AttackAnimatePre it
        // measures the wind-up's length, which is later subtracted from the cooldown.
        m_fPlayAnimateInterval += Time.deltaTime;
        if(m_fPlayAnimateInterval > 10)//设置超大的间隔保证至少一个循环
        {
            OnFinishPreAttackAnimate();
        }
    }
    /// <summary>
    /// 完成前摇的回调
    /// </summary>
    private void OnFinishPreAttackAnimate()
    {
        if (m_AttackStep == AttackStep.AttackAnimatePre)
        {
            string _SpeedTransform = Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("AttackSpeedTransformRate").Value;
			// Attacks per second: for example, _AttackSpeed 150 with an AttackSpeedTransformRate
			// of 100 gives 1.5.
			float _fAccu = (float) m_ActorRef._ActorDataRef._AttackSpeed / (float)TypeFunc.GetIntFromString(_SpeedTransform);
            // The remaining cooldown is the attack period minus the wind-up time: 1/1.5 = 0.667 s
            // minus a 0.4 s wind-up leaves about 0.267 s. A wind-up longer than the period makes
            // it negative; that is only logged, and WaitCD then passes at once.
            m_fAttackCD = 1f / _fAccu - m_fPlayAnimateInterval;
            if(m_fAttackCD < 0)
            {
                DebugEx.Error("invalid config attack cd,animate time is {0},Attackspeed is {1}", m_fPlayAnimateInterval, 1f / _fAccu);
            }
            // The cooldown clock starts at the end of the wind-up, not at the end of the
            // follow-through.
            m_fAttackCDBegin = Time.realtimeSinceStartup;
            m_AttackStep = AttackStep.AttackAnimatePost;
            SendEventToCombat(CombatEvent.Actor_View_Play_Animation, m_ActorRef._iUID, "attack2", new delEventFinished(OnFinishPostAttackAnimate));
            // The request goes out only if both actors still live; otherwise IsAlive ends the
            // command while the attack2 clip plays on.
            if(IsAlive())
            {
                Cmd.Skill_Request _Cmd = new Cmd.Skill_Request();
                // Always sends the first entry of _SkillsList.
                _Cmd.skillIdx = m_ActorRef._ActorDataRef._SkillsList[0];
                _Cmd.uid = m_ActorRef._iUID;
                _Cmd.targetUid = m_iTargetId;
                BaseMonoMG<NetMG>.Ins.SendToSrv<Cmd.Skill_Request>(Net.NetProtocol.CP_ROLE_SKILL, _Cmd);
            }
        }
    }
    /// <summary>
    /// 完成后摇的回调
    /// </summary>
    private void OnFinishPostAttackAnimate()
    {
        if(m_AttackStep == AttackStep.AttackAnimatePost)
        {
            // Resetting to WaitCD before ending the command lets a later Enter of this instance
            // start from the cooldown check.
            m_AttackStep = AttackStep.WaitCD;
            OnFinishAction();
        }
    }
    private void OnFinishAction()
    {
        // Without an actor there is no command to end, so the action exits itself.
        if (m_ActorRef == null)
        {
            Exit(null);
        }
        else
        {
            m_ActorRef.EndCurCmd();
        }
    }
    private bool IsAlive()
    {
        // If either actor is dead, the command is ended as a side effect, so callers just stop on
        // false.
        if(!ActorUtility.IsActorAlive(m_iTargetId) || !ActorUtility.IsActorAlive(m_ActorRef._iUID))
        {
            OnFinishAction();
            return false;
        }
        return true;
    }
    /// <summary>
    /// 计算攻击速度
    /// </summary>
    private void CalcuAttackAcc()
    {
        string _SpeedTransform = Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("AttackSpeedTransformRate").Value;
        float _fAccu = (float)m_ActorRef._ActorDataRef._AttackSpeed / (float)TypeFunc.GetIntFromString(_SpeedTransform);
        float _fDestAccu = 1;
        // Clip speed scales with the attack rate above 0.5 attacks per second: a rate of 1.5 gives
        // 1.5 / 0.5 = 3x, while any rate at or below 0.5 plays at normal speed 1.
        if(_fAccu <= 0.5f)
        {
            _fDestAccu = 1f;
       }
        else
        {
            _fDestAccu = _fAccu / 0.5f;
        }
        // Both attack clips get the same speed, so the wind-up and follow-through shorten
        // together.
        SendEventToCombat(CombatEvent.Actor_View_Change_Animation_Speed, m_ActorRef._iUID, new CombatEventData("attack1",_fDestAccu));
        SendEventToCombat(CombatEvent.Actor_View_Change_Animation_Speed, m_ActorRef._iUID, new CombatEventData("attack2", _fDestAccu));
    }
}
