/*
 * Multi-shot variant that launches once per response entry. Each launch is aimed at that entry's
 * uid and carries only that entry in its list.
 */
using UnityEngine;

public class SkillActiveSkillToMultiply : SkillActiveSkillMultiply
{
    public SkillActiveSkillToMultiply()
        : base()
    {

    }

    public override void Init()
    {
        base.Init();
        // For example, 3 entries give 3 launches. m_LaunchTimes is still 0, 1 and 2 when
        // OnStartFly runs, so it indexes entries in order.
        m_iSkillTimes = _SkillData.list.Count;
    }

    protected override void OnStartFly()
    {
        m_fRecord = m_fInterval;
        if ("0" == m_AttackConfig.FlyEffect || m_AttackConfig.FlySpeed == 0)
        {
            OnFinishFly();
            return;
        }

        if (!ActorUtility.IsActorAlive(_SkillData.uid))
        {
            OnFinishFly();
            return;
        }
        // Liveness is checked for the primary targetUid, not for the entry about to be launched.
        if (!ActorUtility.IsActorAlive(_SkillData.targetUid))
        {
            m_bLaunchToggle = false;
            OnFinishSkill();
            return;
        }

        Cmd.Skill_Response info = new Cmd.Skill_Response();
        info.uid = _SkillData.uid;
        // With an empty list nothing launches. m_iSkillTimes is then 0, so the first Update's
        // count of 1 already finishes the skill.
        if (_SkillData.list.Count > 0)
        {
            info.targetUid = _SkillData.list[m_LaunchTimes].uid;
            info.skillIdx = _SkillData.skillIdx;

            info.list.Add(_SkillData.list[m_LaunchTimes]);

            GameObject obj = new GameObject();
            SkillBase skill = obj.AddComponent<SkillActiveSkillNormalStartFromFly>();
            skill._Data = info;
        }
    }
}
