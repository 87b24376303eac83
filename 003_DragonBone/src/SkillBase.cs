/*
 * Holds a skill's payload; finishing destroys its whole GameObject.
 */
using UnityEngine;

public class SkillBase : SkillFuncBase
{
    public object _Data
    {
        get;
        set;
    }

    protected void OnFinishSkill()
    {
        Destroy(this.gameObject);
    }
}
