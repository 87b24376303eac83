/*
 * Builds another player's hero as a combat actor on team 2, tagged Enemy. Create runs the creation
 * steps in a fixed order: the combat data goes into DataCenter first, the prefab load sets m_Ins,
 * and the animation, weapon and position steps all act on that instance. ChangeWeapon is static so
 * that other creators can attach weapon parts and effects to any instance.
 */
using System.Collections.Generic;
using UnityEngine;
using Cmd;

/// <summary>
/// 游戏中玩家实例的活动类
/// </summary>
public class PlayerCreator : NPCForBattleCreator
{
    /// <summary>
    /// 创建游戏中的玩家的实例
    /// </summary>
    /// <param name="_iID">玩家的编号</param>
    /// <param name="_Data">玩家的数据</param>
    /// <returns>返回创建的实例的编号</returns>
    public override int Create(int _iID, object _Data)
    {
        CreateStep1_Reset(_iID);
        // _Data must be a CombatEventData whose second object is the RoleData and whose first
        // object is the spawn position.
        CombatEventData _EventData = (CombatEventData)_Data;
        CreateStep1_1_CreateData(_EventData.m_SecondObject);
        CreateStep2_LoadPerfeb();
        CreateStep3_LoadAnimation();
        CreateStep3_1_LoadWeapon();
        CreateStep4_InitData((Vector3)_EventData.m_FirstObject);
        Create4_1_CreateBirthEffect();
        Create5_CreateActorMachine();
        CreateStep6_InitActorAi();
        CreateStep7_AddColliderBox();
        Create8_TriggerSkillInCreating();
        Create9_RefreshHud();
        // Returns the id that was passed in, unchanged.
        return m_iID;
    }
    protected override void CreateStep1_Reset(int iID)
    {
        m_Ins = null;
        m_iID = iID;
    }
    /// <summary>
    /// 初始化玩家数据
    /// </summary>
    /// <param name="_Data"></param>
    /// <returns></returns>
    protected override ActorData CreateStep1_1_CreateData(object _Data)
    {
        RoleData _RoleData = (RoleData)_Data;
        ActorData _NewData = new ActorData(_RoleData);
        m_RoleData = _RoleData;
        m_iConfigID = m_RoleData._ConfigId;
        // Dictionary.Add throws if an actor with this id is already registered.
        Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas.Add(m_iID, _NewData);
        _NewData._Team = 2;
        _NewData._Uid = m_iID;
        _NewData._Mark._ActorType = ActorType.Other_Player;

        _NewData._SkillTrigger.InitTriggerList(m_RoleData._skillDatas.GetAllEnabledSkills());
        _NewData._SkillCDList = new List<SkillCDData>();
        List<int> activeSkillList = _NewData._SkillTrigger.GetActiveSkill();
        // Only the first three active skill slots get a cooldown entry, and empty slots (0) are
        // skipped: [101,0,103,104] yields entries for 101 and 103.
        for (int i = 0; i < activeSkillList.Count; ++i)
        {
            if (activeSkillList[i] == 0)
            {
                continue;
            }
            if (i >= 3)
            {
                break;
            }
            SkillCDData skillCDData = new SkillCDData();
            skillCDData.SkillId = activeSkillList[i];
            // The configured cooldown is divided by 1000, so 2500 becomes 2.5.
            skillCDData.SkillCD = SkillLogic.GetActiveSkillCD(activeSkillList[i]) / 1000f;
            skillCDData.SkillCDCount = 0f;
            _NewData._SkillCDList.Add(skillCDData);
        }

        return _NewData;
    }

    protected override void CreateStep3_LoadAnimation(bool isUIUsed = false)
    {
        if(null == m_RoleData._Gears)
        {
            DebugEx.Error("Error with _Gears of Actor {0} OriginData",m_iID);
        }
        int _iActorAvatar = 0;
        // An avatar gear overrides the default look; with none, or a zero value, the look comes
        // from the advanced config matching the hero's evolve star.
        if (m_RoleData._Gears.ContainsKey(GearType.Avatar))
        {
            _iActorAvatar = m_RoleData._Gears[GearType.Avatar];
        }
        if (_iActorAvatar == 0)
        {
            int actorAdvancedId = RoleDataMG.GetActorAdvancedIdByEvolveStar(m_RoleData._ConfigId, m_RoleData.GetEvoloveStar());
            ActorAdvancedConfig actorAdvancedConfig = Singleton<ConfigMG>.Ins.m_ActorAdvancedTable.GetConfigByKey(actorAdvancedId);
            _iActorAvatar = actorAdvancedConfig.ActorResource;
        }
        AvatarEquipmentConfig _AvatarConfig = Singleton<ConfigMG>.Ins.m_AvatarEquipmentTable.GetConfigByKey(_iActorAvatar);
        // The size is scaled by the screen-dependent actor rates and truncated: width 200 at rate
        // 1.5 gives 300.
        m_Width = (int)((float)_AvatarConfig.Width * Singleton<SuitResolution>.Ins.GetActorXRate());
        m_Height = (int)((float)_AvatarConfig.Height * Singleton<SuitResolution>.Ins.GetActorYRate());
        CombatEventData _EventData = new CombatEventData(_AvatarConfig.AnimationName, _AvatarConfig.ResAtalasName, isUIUsed);
        // The whole-avatar event swaps the instance's animation and atlas, and isUIUsed is passed
        // along with them.
        m_Ins.OnRecvEvent(CombatEvent.Actor_View_Change_Whole_Avatar, null, _EventData);
    }

    virtual protected void CreateStep3_1_LoadWeapon()
    {
        int _iWeapon = 0;
        if (m_RoleData._Gears.ContainsKey(GearType.Weapon))
        {
            _iWeapon =   m_RoleData._Gears[GearType.Weapon];
        }
        // No weapon gear, or a zero id, leaves the instance without weapon parts.
        if (_iWeapon == 0)
        {
            return;
        }
        ChangeWeapon(_iWeapon, m_Ins);
    }

    protected override void CreateStep4_InitData(Vector3 _vPos)
    {
        // Runs the base setup before the tag and name are overwritten.
        base.CreateStep4_InitData(_vPos);
        m_Ins.gameObject.tag = "Enemy";
        // For id 9012 the name is Player9012.
        m_Ins.name = "Player" + m_iID;
    }

    static public void ChangeWeapon(int _iWeapon, iCombatInstance _Ins, bool _IsCombat = true)
    {
        WeaponConfig _WeaponConfig = Singleton<ConfigMG>.Ins.m_WeaponTable.GetConfigByKey(_iWeapon);
        // A config value of "0" marks an unused field; a weapon part is attached only when its
        // bone, texture and atlas are all set.
        if ("0" != _WeaponConfig.BoneName1 && "0" != _WeaponConfig.TextureName1 && "0" != _WeaponConfig.ResAtalas)
        {
            CombatEventData _WeaponPartData = new CombatEventData(_WeaponConfig.BoneName1, _WeaponConfig.TextureName1, _WeaponConfig.ResAtalas);
            _Ins.OnRecvEvent(CombatEvent.Actor_View_Change_Partial_Avatar, null, _WeaponPartData);
        }
        // Effects also treat an empty name as unset, and the effect slot names weapon1Effect and
        // weapon2Effect are fixed.
        if ("0" != _WeaponConfig.EffectName1 && string.Empty != _WeaponConfig.EffectName1)
        {
            // _IsCombat travels with the effect data; UIPlayerCreator passes false.
            CombatEventData _CombatData = new CombatEventData("weapon1Effect", _WeaponConfig.EffectName1, _IsCombat);
            _Ins.OnRecvEvent(CombatEvent.Actor_View_Change_Weapon_Effect, null, _CombatData);
        }
        if ("0" != _WeaponConfig.BoneName2 && "0" != _WeaponConfig.TextureName2 && "0" != _WeaponConfig.ResAtalas)
        {
            CombatEventData _WeaponPartData = new CombatEventData(_WeaponConfig.BoneName2, _WeaponConfig.TextureName2, _WeaponConfig.ResAtalas);
            _Ins.OnRecvEvent(CombatEvent.Actor_View_Change_Partial_Avatar, null, _WeaponPartData);
        }
        if ("0" != _WeaponConfig.EffectName2 && string.Empty != _WeaponConfig.EffectName2)
        {
            CombatEventData _CombatData2 = new CombatEventData("weapon2Effect", _WeaponConfig.EffectName2, _IsCombat);
            _Ins.OnRecvEvent(CombatEvent.Actor_View_Change_Weapon_Effect, null, _CombatData2);
        }
    }
}
