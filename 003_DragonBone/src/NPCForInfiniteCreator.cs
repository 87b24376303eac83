/*
 * Builds endless-mode NPCs by reusing the battle creator and changing only the data step and the
 * name. The team is always 2, move speed gets the same random jitter, and MaxHP, Attack and
 * Defense grow by per-wave percentages taken from combat data. HP is then reset to the new
 * maximum.
 */
using UnityEngine;

public class NPCForInfiniteCreator : NPCForBattleCreator
{
    protected override ActorData CreateStep1_1_CreateData(object _Data)
    {
        CombatEventData Param = (CombatEventData)_Data;
        RoleData roleData = ClientLogic.Ins.m_RoleDataMG.GetRoleDataForNPC(m_iConfigID, (int)Param.m_SecondObject);
        ActorData actorData = new ActorData(roleData);
        actorData._Team = 2; // NPC都是敌人

        float rateMoveSpeed = Random.Range(0.9f, 1.0f); //移动速度存在差异(如果两个怪的速度一致时就会重叠在一起)
        actorData._MoveSpeed = (int)(actorData._MoveSpeed * rateMoveSpeed);
        actorData._Mark._ActorType = ActorType.NPC_For_Infinite; // 表明是无尽中的NPC

        // In this mode the fourth object carries the wave count, not a team.
        int iWaveCount = (int)Param.m_ForthObject; /**< 当前是第几波 */
        // For example, MaxHP 1000 with an increase of 10 at wave 3 gives 1000 * 130 / 100 = 1300.
        actorData._MaxHP = actorData._MaxHP * (100 + LevelMG.Ins.combatData.m_iHPWaveCountIncrease * iWaveCount) / 100; //每波敌人的HP都会增加
        actorData._HP = actorData._MaxHP;
        actorData._Attack = actorData._Attack * (100 + LevelMG.Ins.combatData.m_iAttackWaveCountIncrease * iWaveCount) / 100; //每波敌人的攻击力都会增加
        actorData._Defense = actorData._Defense * (100 + LevelMG.Ins.combatData.m_iDefenseWaveCountIncrease * iWaveCount) / 100; //每波敌人的防御力都会增加

        InitCommonData(actorData, (int)Param.m_ThirdObject);//NPC本身的技能

        return actorData;
    }

    protected override void CreateStep4_InitData(Vector3 _vPos)
    {
        base.CreateStep4_InitData(_vPos);
        m_Ins.gameObject.name = "NPCForInfinite" + m_iID;
    }
}
