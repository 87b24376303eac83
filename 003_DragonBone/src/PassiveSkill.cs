using UnityEngine;

/// <summary>
/// Passive skill: it applies its effect as soon as it starts and is never triggered.
/// </summary>
public class PassiveSkill : SkillAttack
{
    public PassiveSkill()
        : base()
    {
    }
    
	// Use this for initialization
	void Start () 
    {
        Init();
        OnAffect();
	}

    public virtual void Init()
    {
        _SkillData = (Cmd.Skill_Response)_Data;
    }

    protected override void TriggerSkill()
    {
        //Do nothing passive skill can't trigger
    }
}
