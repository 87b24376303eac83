/*
 * Builds combat NPCs in a fixed sequence of steps. The steps are: reset IDs, build and register
 * data, load the prefab and avatar, place the actor, add a birth effect, create an Actor state
 * machine, add AI, size the collider, fire create-actor skills, refresh the HUD and notify logic.
 * _Data must be a CombatEventData: the first object is the position, the second goes to
 * GetRoleDataForNPC, the third is an extra skill ID and the fourth is the team. The return value
 * of step 1-2 is ignored because the inherited InitCommonData already registers the data under
 * m_iID.
 */
using UnityEngine;
using System.Collections.Generic;

public class NPCForBattleCreator : NPCForSceneBuffCreator
{
    /// <summary>
    /// Reused across creations and cleared before each one, so it holds only the current NPC's
    /// skills while it is passed to InitTriggerList.
    /// </summary>
    protected List<RoleSkillData> m_RoleDataList = new List<RoleSkillData>();

    public override int Create(int _iID, object _Data)
    {
        //1-1. 重置关键数据字段
        CreateStep1_Reset(_iID);

        //1-2. 生成战斗数据
        CreateStep1_1_CreateData(_Data);

        //2. 资源创建
        CreateStep2_LoadPerfeb();

        //3. 动画
        CreateStep3_LoadAnimation(false);

        //4-1. 初始位置
        CombatEventData Param = (CombatEventData)_Data;
        // Must follow step 1-2 and step 3, because the inherited CreateStep4_InitData reads the
        // registered data and the width and height computed while loading the avatar.
        CreateStep4_InitData((Vector3)Param.m_FirstObject);

        //4-2. 创建出生特效,不需要特效就不写
        Create4_1_CreateBirthEffect();

        //5. 状态机
        Create5_CreateActorMachine();

        //6. 创建AI
        CreateStep6_InitActorAi();

        //7. 添加碰撞盒
        CreateStep7_AddColliderBox();
        
        //8. 生命周期，战斗阶段--创建开始
        Create8_TriggerSkillInCreating();

        // 9.刷新头顶血条
        Create9_RefreshHud();

        //10. 发送事件
        ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_Create, m_iID, _iID);

        return m_iID;
    }

    protected override ActorData CreateStep1_1_CreateData(object _Data)
    {
        CombatEventData Param = (CombatEventData)_Data;
        RoleData roleData = ClientLogic.Ins.m_RoleDataMG.GetRoleDataForNPC(m_iConfigID ,(int)Param.m_SecondObject);
        ActorData actorData = new ActorData(roleData);
        // A team of 3 is kept as 3; 0 or a negative value falls back to team 2.
        if ((int)Param.m_ForthObject > 0)
        {
            actorData._Team = (int)Param.m_ForthObject;
        }
        else
        {
            actorData._Team = 2; // NPC都是敌人
        }

        // Both ends are inclusive and the result is truncated, so a speed of 200 becomes a value
        // from 180 to 200.
        float rateMoveSpeed = UnityEngine.Random.Range(0.9f, 1.0f); //移动速度存在差异(如果两个怪的速度一致时就会重叠在一起)
        actorData._MoveSpeed = (int)(actorData._MoveSpeed * rateMoveSpeed);
        actorData._Mark._ActorType = ActorType.NPC_For_Combat;

        InitCommonData(actorData, (int)Param.m_ThirdObject);

        return actorData;
    }

    protected override void CreateStep4_InitData(Vector3 _vPos)
    {
        base.CreateStep4_InitData(_vPos);
        m_Ins.gameObject.tag = "Enemy";
        m_Ins.gameObject.name = "NPCForBattle" + m_iID;
    }

    protected override void Create5_CreateActorMachine()
    {
        // Creates a plain Actor, so this override takes no time argument, unlike the scene-buff
        // version.
        ClientLogic.Ins._actorLogic.NewActor(m_iID, new Actor(m_iID));
    }

    protected void CreateStep7_AddColliderBox()
    {
        // For width 60 and height 100 the box is centred at y 40 and sized 90 by 110. The prefab
        // must already carry a BoxCollider, because this method only resizes it.
        Vector3 vecCenter = new Vector3(0, m_Height / 2.5f, 0);
        Vector3 vecSize = new Vector3(m_Width * 1.5f, m_Height * 1.1f, 0); //NPC本身的碰撞体积偏大
        BoxCollider bc = m_Ins.gameObject.GetComponent<BoxCollider>();
        bc.center = vecCenter;
        bc.size = vecSize;
    }

    protected void Create8_TriggerSkillInCreating()
    {
        //在角色创建阶段触发
        SkillLogic.TriggerSkill(SkillTriggerType.Create_Actor, m_iID, m_iID);
    }

    protected void Create9_RefreshHud()
    {
        //刷新头顶怪物血条Hud
        ClientLogic.Ins._combatUILogic.refreshActorHud(m_iID);
    }

    protected void InitCommonData(ActorData _Data, int iAddSkillID)
    {
        // The inherited overload registers the data under m_iID before the skill list is built.
        InitCommonData(_Data);

        m_RoleDataList.Clear();
        ActorCommonConfig config = Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(m_iConfigID);
        // SkillID 0 means the config names no skill set. Otherwise all eleven slots are added as
        // read, including zero IDs, so the list ends with either 1 or 12 entries.
        if (0 != config.SkillID)
        {
            ActorSkillConfig config2 = Singleton<ConfigMG>.Ins.m_ActorSkillTable.GetConfigByKey(config.SkillID);
            AddSkillToSelect(config2.Skill1ID);
            AddSkillToSelect(config2.Skill2ID);
            AddSkillToSelect(config2.Skill3ID);
            AddSkillToSelect(config2.Skill4ID);
            AddSkillToSelect(config2.Skill5ID);
            AddSkillToSelect(config2.Skill6ID);
            AddSkillToSelect(config2.Skill7ID);
            AddSkillToSelect(config2.Skill8ID);
            AddSkillToSelect(config2.Skill9ID);
            AddSkillToSelect(config2.Skill10ID);
            AddSkillToSelect(config2.Skill11ID);
        }
        // The extra skill from the third parameter is always appended last.
        AddSkillToSelect(iAddSkillID);

        _Data._SkillTrigger.InitTriggerList(m_RoleDataList);
    }

    protected void AddSkillToSelect(int iSkill)
    {
        RoleSkillData data = new RoleSkillData();
        data.SkillId = iSkill;
        m_RoleDataList.Add(data);
    }
}
