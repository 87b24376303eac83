/*
 * Active skill that begins at the fly stage, skipping the start action and start effect.
 * SkillActiveSkillMultiply creates one for each launch.
 */
using UnityEngine;

public class SkillActiveSkillNormalStartFromFly : SkillActiveSkillNormal
{
    public SkillActiveSkillNormalStartFromFly()
        : base()
    {

    }

    void Start()
    {
        Init();
        OnStartFly();
    }
}
