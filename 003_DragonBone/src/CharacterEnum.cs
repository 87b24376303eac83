/*
 * Declares small enums for character logic: move direction, buff states, check kinds, AI counter
 * triggers and combat result. All use default or explicit sequential numbering.
 */
using System;

//移动方向
public enum MoveDirectionType
{
    Left,
    Right
}

//buff状态
public enum BuffStateType
{
    None,
    Invincible,                     //无敌
    Stun,                            //眩晕
    Taunt,                            //嘲讽
    Terror,                            //恐惧
    Prison,                            //禁锢
    Confuse,                        //混乱
    Petrification,                    //石化
    Dying,                            //垂死
    Sacrifice,                        //牺牲
    AttackAbsorb,                    //减伤护盾
    AttackBounce,                    //反射伤害
    AttackTransform,                //治疗转黑暗
    HealingEffectBonus,                //双倍治疗
    DamageOffset,                    //伤害转治疗
    EagleArrow,                        //鹰击
    /// <summary>
    /// Count follows the last buff, so it equals the number of buff states including None, which is
    /// sixteen.
    /// </summary>
    Count
};

public enum CheckType
{
    Equip = 0,
    Skill = 1,
    Attribute = 2,
}

public enum AICounterType
{
    Attacked = 1,
    TimeCountDown = 2,
    CastSkill = 3,
    Attacking = 4,
}

// 战斗结果
public enum COMBATRESULT
{
	Lose = 0,
	Win = 1,
	/// <summary>
	/// None is 2, so a zero result means Lose rather than an unset result.
	/// </summary>
	None = 2,
}
