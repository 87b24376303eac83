/*
 * Runs the wind-up of an active skill and then sends the server a cast request. Enter stores the
 * actor, target UID and skill ID, then calls StartAttackAnimate. That method faces the target,
 * plays a BlackSceneEffect, a flash prefab and a sound, then plays the configured prepare effect
 * and animation. When the animation ends, OnFinishMagicAnimate sends a Skill_Request and returns
 * to WaitResponse. Update then counts frame time and ends the actor's current command after half a
 * second. A dead target at any check ends the command immediately.
 */
using UnityEngine;

using Cmd;
public class ActionPrepareSkill : ActionBase {
    /// <summary>
    /// The step is None after Exit. It is WaitResponse before the wind-up starts and again after
    /// the request is sent, and SkillAnimate while the prepare animation plays.
    /// </summary>
    public enum SkillStep { 
        None,
        WaitResponse,
        SkillAnimate,
    }

    private int m_iSkillID;
    private int m_iTargetId;
    /// <summary>
    /// Seconds accumulated in WaitResponse; set back to 0 when the animation finishes.
    /// </summary>
    private float m_fWaitResponse;
    private ActorCanSkill m_ActorRef;
    private SkillStep m_SkillStep;

    public ActionPrepareSkill() : base() { }

    public override void Enter(object _Param = null) {
        CombatEventData _Data = (CombatEventData)_Param;
        m_ActorRef = (ActorCanSkill)_Data.m_FirstObject;
        _Data = (CombatEventData)_Data.m_SecondObject;
        m_iTargetId = (int)_Data.m_FirstObject;
        m_iSkillID = (int)_Data.m_SecondObject;
        // base.Enter receives the full outer data. The step must be WaitResponse before
        // StartAttackAnimate, because that method returns early in any other step.
        base.Enter(_Param);
        m_SkillStep = SkillStep.WaitResponse;

        StartAttackAnimate();
    }

    public override void Update() {
        if (!m_bRunAction) {
            return;
        }
        switch (m_SkillStep) { 
            case SkillStep.WaitResponse:
                WaitResponse();
                break;
            case SkillStep.SkillAnimate:
                break;
            default:
                break;
        }
    }

    public override void Exit(object _Paaram = null) {
        m_SkillStep = SkillStep.None;
        base.Exit(null);
    }

    public void StartAttackAnimate() {
        // The wind-up starts only from WaitResponse. It switches to SkillAnimate right after the
        // target check.
        if (m_SkillStep != SkillStep.WaitResponse) {
            return;
        }

        if (!IsTargetAlive()) {
            return;
        }

        // The step is switched before any event is sent. That way OnFinishMagicAnimate sees
        // SkillAnimate even when it is called directly further down.
        m_SkillStep = SkillStep.SkillAnimate;
        Vector3 _TargetPos = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[m_iTargetId]._Transform.position;
        Vector3 _MoveDir = _TargetPos - m_ActorRef._ActorDataRef._Transform.position;
        _MoveDir.Normalize();
        // Facing changes only for a target to the left or right. With x exactly 0, the current
        // facing is kept.
        if (_MoveDir.x < 0.0f) {
            _MoveDir = new Vector3(1.0f, 1.0f, 1.0f);
            SendEventToCombat(CombatEvent.Actor_View_Change_Face, m_ActorRef._iUID, _MoveDir, null);
        } else if (_MoveDir.x > 0.0f) {
            _MoveDir = new Vector3(1.0f, 1.0f, -1.0f);
            SendEventToCombat(CombatEvent.Actor_View_Change_Face, m_ActorRef._iUID, _MoveDir, null);
        } else {
            // nothing to do
        }

        PlayPrepareEffect();
        int _iSubSkillID = SkillLogic.GetSubSkillID(m_iSkillID);
        // Prepare action and effect come from the sub-skill's config, not from m_iSkillID
        // directly.
        ActiveSkillConfig _SkillConfig = Singleton<ConfigMG>.Ins.m_ActiveSkillTable.GetConfigByKey(_iSubSkillID);
        string _AnimationName = _SkillConfig.PrepareAction;
        string _EffectName = _SkillConfig.PrepareEffect;
        // An empty value or "0" in the config means there is no prepare effect.
        if (string.Empty != _EffectName && "0" != _EffectName) {
            EffectMG.BindInfo _Info;
            _Info = new EffectMG.BindInfo();
            // Effect direction follows the sign of the Z component of the actor's local rotation
            // quaternion. A positive value gives 1; zero or negative gives -1.
            if (m_ActorRef._ActorDataRef._Transform.localRotation.z > 0.0f) {
                _Info._iDir = 1;
            } else {
                _Info._iDir = -1;
            }
            iCombatInstance _Ins = CombatSystem.Ins.getInstanceFromUid(m_ActorRef._iUID);
            _Info._BindObject = _Ins;
            Singleton<EffectMG>.Ins.PlayEffectArray(_EffectName, _Info, EffectStyle.Play_Effect_File_Bind_Object);
        }

        if (string.Empty != _AnimationName && "0" != _AnimationName) {
            SendEventToCombat(CombatEvent.Actor_View_Play_Animation, m_ActorRef._iUID, _AnimationName, OnFinishMagicAnimate);
        } else {
            // With no prepare animation, the request is sent at once (the step is SkillAnimate
            // here) and the command then ends without the 0.5 s wait.
            OnFinishMagicAnimate();
            OnFinishAction();
        }
    }

    private void PlayPrepareEffect() {
        // create blackscene effect.
        BlackSceneEffect.Init().StartPlay();

        // play ready effect
        string _EffectName = Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("SkillPrepareFlashEffect").Value;
        // If the flash prefab does not load, the sound below is skipped too. The BlackSceneEffect
        // has already started by then.
        Object _EffectPrefab = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Effect/prefab/" + _EffectName);
        if (null == _EffectPrefab) {
            return;
        }
        GameObject _Go = Object.Instantiate(_EffectPrefab) as GameObject;
        Vector3 _OwnerPos = CombatSystem.Ins._AllInstances[m_ActorRef._iUID].gameObject.transform.position;
        int _iHeight = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[m_ActorRef._iUID]._Height;
        // The flash is placed above the instance position by half the actor's height. For example,
        // a height of 120 lifts it 60 units.
        _OwnerPos.y += _iHeight / 2.0f;
        _Go.transform.position = _OwnerPos;
        // GetComponentsInChildren includes the root. The root and every descendant renderer
        // therefore get the same sorting order.
        Transform[] _Childs = _Go.GetComponentsInChildren<Transform>();
        foreach (Transform _Child in _Childs) {
            SpriteRenderer _Sr = _Child.gameObject.GetComponent<SpriteRenderer>();
            if (null != _Sr) {
                _Sr.sortingOrder = 2001;
            }
            MeshRenderer _Mr = _Child.gameObject.GetComponent<MeshRenderer>();
            if (null != _Mr) {
                _Mr.sortingOrder = 2001;
            }
            ParticleSystem _Ps = _Child.gameObject.GetComponent<ParticleSystem>();
            if (null != _Ps) {
                _Ps.renderer.sortingOrder = 2001;
            }
        }

        string _WaveDir = Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("WaveDirectory").Value;
        string _SoundName = Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("SkillReadySoundName").Value;
        SoundManager.Ins.PlayAudio(_WaveDir + "/" + _SoundName, false);
    }

    private void WaitResponse() {
        m_fWaitResponse += Time.deltaTime;
        // The wait is counted in frame time. The command ends on the first frame after more than
        // 0.5 s has accumulated.
        if (m_fWaitResponse > 0.5f) {
            OnFinishAction();
        }
    }

    private void OnFinishMagicAnimate() {
        // The request is sent only if the step is still SkillAnimate and the target is alive. Exit
        // sets the step to None, so a late animation callback after Exit sends nothing. In every
        // case the step returns to WaitResponse and the timer restarts.
        if (m_SkillStep == SkillStep.SkillAnimate && ActorUtility.IsActorAlive(m_iTargetId)) {
            Skill_Request _Skill_Request = new Skill_Request();
            _Skill_Request.skillIdx = m_iSkillID;
            _Skill_Request.uid = m_ActorRef._iUID;
            _Skill_Request.targetUid = m_iTargetId;
            BaseMonoMG<NetMG>.Ins.SendToSrv<Skill_Request>(Net.NetProtocol.CP_ROLE_SKILL, _Skill_Request);
        }
        m_fWaitResponse = 0.0f;
        m_SkillStep = SkillStep.WaitResponse;
    }

    private void OnFinishAction() {
        if (m_ActorRef == null) {
            Exit(null);
        } else {
            m_ActorRef.EndCurCmd();
        }
    }

    protected bool IsTargetAlive() {
        // Unlike ActionPlaySkill, this checks the target's UID, not the acting actor's. On false
        // it has already ended the command.
        if (!ActorUtility.IsActorAlive(m_iTargetId)) {
            OnFinishAction();
            return false;
        }
        return true;
    }
}
