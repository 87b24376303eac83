/*
 * Builds an NPC that a scene buff summons for an existing actor. _Data is a CombatEventData: the
 * first object is the position, the second is the owner's UID and the third is a float time handed
 * to the NPCForSceneBuff state machine. The data step copies team and attack from the owner and
 * registers the NPC's data under its new UID. The animation step scales the avatar size by the
 * resolution rates, and the placement step writes that size, the transform and the default attack
 * into the registered data.
 */
using UnityEngine;

public class NPCForSceneBuffCreator : NPCForFilmCreator
{
    /// <summary>
    /// Set in step 3 and read by step 4 and by the battle creator's collider step.
    /// </summary>
    protected int m_Width;
    protected int m_Height;

    protected RoleData m_RoleData;

    public override int Create(int _iID, object _Data)
    {
        CombatEventData Param = (CombatEventData)_Data;
        //1-1. 重置关键数据字段
        CreateStep1_Reset(_iID);

        //1-2. 生成战斗数据
        CreateStep1_1_CreateData(Param.m_SecondObject);

        //2. 资源创建
        CreateStep2_LoadPerfeb();

        //3. 动画
        CreateStep3_LoadAnimation(false);

        //4-1. 初始位置
        CreateStep4_InitData((Vector3)Param.m_FirstObject);

        //4-2. 创建出生特效,不需要特效就不写
        Create4_1_CreateBirthEffect();

        //5. 状态机
        Create5_CreateActorMachine((float)Param.m_ThirdObject);

        //6. 创建AI
        CreateStep6_InitActorAi();

        return m_iID;
    }

    protected virtual ActorData CreateStep1_1_CreateData(object _Data)
    {
        RoleData roleData = ClientLogic.Ins.m_RoleDataMG.GetRoleDataForNPC(m_iConfigID);
        ActorData actorData = new ActorData(roleData);
        actorData._Mark._ActorType = ActorType.NPC_For_SceneBuff;

        int iMajorActorUID = (int)_Data;
        if (false == ActorUtility.IsActorExist(iMajorActorUID))
        {
            DebugEx.Error("Actor Mustn't be disappear !");
        }
        // The owner must be registered, because its team and attack are copied so that the summon
        // fights on its side.
        actorData._Team = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[iMajorActorUID]._Team;
        actorData._Attack = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[iMajorActorUID]._Attack;

        InitCommonData(actorData);

        return actorData;
    }

    protected override void CreateStep3_LoadAnimation(bool isuiused = false)
    {
        ActorCommonConfig config = Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(m_iConfigID);
        int iAvatarItemID = config.DefaultAvatarID;
        AvatarEquipmentConfig Item = Singleton<ConfigMG>.Ins.m_AvatarEquipmentTable.GetConfigByKey(iAvatarItemID);

        // For example, width 80 with an X rate of 1.5 gives 120, truncated to an int.
        m_Width = (int)(Item.Width * Singleton<SuitResolution>.Ins.GetActorXRate());
        m_Height = (int)(Item.Height * Singleton<SuitResolution>.Ins.GetActorYRate());
        CombatEventData WholeAvatarData = new CombatEventData(Item.AnimationName, Item.ResAtalasName);
        m_Ins.OnRecvEvent(CombatEvent.Actor_View_Change_Whole_Avatar, null, WholeAvatarData);
        m_Ins.OnRecvEvent(CombatEvent.Actor_View_Play_Animation, null, "idle");
    }

    protected override void CreateStep4_InitData(Vector3 _vPos)
    {
        base.CreateStep4_InitData(_vPos);

        // Depends on step 1-2 having registered the data under m_iID.
        ActorData _actorData = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[m_iID];
        _actorData._Width = m_Width;
        _actorData._Height = m_Height;
        _actorData._Transform = m_Ins.gameObject.transform;
        int iConfigID = _actorData._OriginDatas._ConfigId;
        ActorCommonConfig commonConfig = Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(iConfigID);
        // Overwrites the first skill slot with the config's default attack, so _SkillsList must
        // already have at least one entry.
        _actorData._SkillsList[0] = commonConfig.DefaultAttackID;
        m_Ins.gameObject.name = "NPCForSceneBuff" + m_iID;
    }

    protected virtual void Create5_CreateActorMachine(float fTime)
    {
        ClientLogic.Ins._actorLogic.NewActor(m_iID, new NPCForSceneBuff(m_iID, fTime));
    }

    protected void CreateStep6_InitActorAi()
    {
        Singleton<AIMG>.Ins.AddActorAI(m_iID, true);
    }

    protected void InitCommonData(ActorData _Data)
    {
        // Keeps the role data for later steps and stamps the UID before the data is registered.
        m_RoleData = _Data._OriginDatas;
        _Data._Uid = m_iID;
        Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas.Add(m_iID, _Data);
    }
}
