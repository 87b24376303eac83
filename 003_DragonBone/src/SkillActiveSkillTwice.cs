/*
 * Multi-shot active skill that sets the launch count to two after base initialization.
 */
using UnityEngine;

public class SkillActiveSkillTwice : SkillActiveSkillMultiply
{
    public SkillActiveSkillTwice()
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
        m_iSkillTimes = 2;
    }
}
