/// <summary>
/// 技能类型
/// </summary>
public enum SkillType
{
    /// <summary>
    /// SkillType values are sparse: 1, 10 to 25, 51 and 53.
    /// </summary>
    SkillAttack = 1,                    //1 : //普通攻击技能
    ActiveSkillNormal = 10,             //10 : 常规主动技能
    ActiveSkillTriggerBuff = 11,        //11 : 释放 buffend 触发子弹
    ActiveSkillTriggerSceneBuff = 12,   //12 : 释放 buffend 触发场景 buff
    ActiveSkillTwice = 13,              //13 : 释放 2 次后
    ActiveSkillThreeTimes = 14,         //14 : 释放 3 次后
    ActiveSkillToMultiply = 15,         //15 : 每次
    ActiveSpecialSkill = 16,            //16 ：常规,对角色造成buff状态,90%eff对地面造成buf
    ActiveSkillImpact = 17,             //17 : 常规,钩中buf
    ActiveSkillTamp = 18,               //捣
    ActiveSkillSpiderQueen = 19,        //19 : 蜘蛛女王,释放buffend 随机段几个触发场景建筑制造buff场景
    ActiveSkillRevive = 20,             //20 ：常规,复活血量小于0的人
    ActiveSkillEagleArrow = 21,         //21 : 常规,根据目标数量+beenhit扣血
    ActiveSkillHemophagia = 22,         //22 : 吸血扣血
    ActiveSkillFlashAttack = 23,        //23 ：狂风刀
    ActiveSkillCritAccTargetHP = 24,    //24 ：暴击%根据伤害数值增加目标减少，LV
    ActiveSkillStrength140056001 = 25,  //25 : 强化技能：狼神
    /// <summary>
    /// Passive skills start at 51, so a value of 51 or more can mark a passive skill.
    /// </summary>
    PassiveSkill = 51,
    PassiveSpecialSkill = 53,

};
