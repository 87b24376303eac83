/*
 * Fires an active skill's fly stage several times, one launch per interval. When the start effect
 * finishes, the launch toggle turns on. Each Update either counts down the interval or, once it
 * reaches zero, launches a separate object that runs the fly-onward stages for the same targets.
 * After m_iSkillTimes launches, the skill finishes.
 */
using System;
using UnityEngine;

public class SkillActiveSkillMultiply : SkillActiveSkillNormal
{
    /// <summary>
    /// Number of launches done so far. Subclasses also use it as the index of the next target.
    /// </summary>
    protected int m_LaunchTimes = 0;
    /// <summary>
    /// Seconds left before the next launch, reset to m_fInterval by every OnStartFly.
    /// </summary>
    protected float m_fRecord = 0;
    
    protected float m_fInterval = 0;
    protected bool m_bLaunchToggle = false;

    public int m_iSkillTimes = 2;//多连默认2次
    public SkillActiveSkillMultiply()
        : base()
    {

    }

    void Start()
    {
        Init();
        OnStartAction();
    }

    void Update()
    {
        if (!m_bLaunchToggle)
            return;

        if (m_fRecord <= 0)
        {
            OnStartFly();
            // If a launch already ended the skill because the target died, the toggle is false.
            // The count is then not incremented and OnFinishSkill is not called a second time.
            // With 2 launches, the first fires at once (count 1) and the second fires one interval
            // later (count 2), which finishes the skill.
            if (m_bLaunchToggle && ++m_LaunchTimes >= m_iSkillTimes)
            {
                m_bLaunchToggle = false;
                OnFinishSkill();
            }
        }
        else
        {
            m_fRecord -= Time.deltaTime;
        }
    }
    public override void Init()
    {
        base.Init();
        m_LaunchTimes = 0;
        // The setting is in milliseconds, so "300" gives 0.3 s between launches.
        m_fInterval = System.Convert.ToSingle(Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey(SettingConfigKey.MutiplySkillInterval).Value) / 1000;
    }
    protected override void OnFinishStartEffect()
    {
        m_fRecord = 0;
        m_bLaunchToggle = true;
    }
    protected override void OnStartFly()
    {
        m_fRecord = m_fInterval;
        // Without a fly effect or with speed 0, each launch just calls OnFinishFly on this object
        // instead of spawning a projectile.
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
        if (!ActorUtility.IsActorAlive(_SkillData.targetUid))
        {
            m_bLaunchToggle = false;
            OnFinishSkill();
            return;
        }
        // A new response with the same caster, target, skill index and list entries is given to a
        // fresh GameObject. Its SkillActiveSkillNormalStartFromFly starts from the fly stage.
        Cmd.Skill_Response info = new Cmd.Skill_Response();
        info.uid = _SkillData.uid;
        info.targetUid = _SkillData.targetUid;
        info.skillIdx = _SkillData.skillIdx;
        foreach (Cmd.Skill_Response.Target item in _SkillData.list)
        {
                info.list.Add(item);
        }
        GameObject obj = new GameObject();
        SkillBase skill = obj.AddComponent<SkillActiveSkillNormalStartFromFly>();
        skill._Data = info;
    }
}
