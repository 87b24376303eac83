/*
 * Multi-shot active skill that sets the launch count to three after base initialization.
 */
using UnityEngine;

public class SkillActiveSkillThreeTimes : SkillActiveSkillMultiply
{
    public SkillActiveSkillThreeTimes()
        : base()
    {

    }

    void Start()
    {
        Init();
        OnStartAction();
    }

    public override void Init()
    {
        base.Init();
        m_iSkillTimes = 3;
    }
}
