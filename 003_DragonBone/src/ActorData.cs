/*
 * Combat-side copy of a hero's stats, built from a RoleData. feedDataFromRoleData reads the HERO
 * entry of the role's attribute data, picks current HP according to the combat mode, and resets
 * the attack slot table. Cooldown records are kept per skill in SkillCDData.
 */
using System.Collections.Generic;
using UnityEngine;

public class SkillCDData
{
    public int SkillId;
    public float SkillCD;
    public float SkillCDCount;
    public float LastSkillCastTimeStamp;
    public float skillStartCD;
}

public class ActorData
{
    // ******************用于战斗的数据开始*************************** //
    // 此处真实数据放在各个RoleData之中
    // UID
    public int _Uid;
    // 尺寸
    public int _Width;
    public int _Height;
    // Transform
    public Transform _Transform;
    public DBAnimator _animator;
    // 角色自带属性
    public int _HP;
    public int _MaxHP;
    public int _Attack;
    public int _Defense;
    public int _MoveSpeed;
    public int _AttackSpeed;
    public int _HitRating;
    public int _DodgeRating;
    public int _CritRating;
    public int _Recover;
    // 角色关联属性
    public int _Team;
    public int _TargetUID;

    // 属性数据
    public int[] _PropertiesTotalValue = new int[100];
    public int[] _PropertiesChangeByPercent = new int[100];
    public int[] _PropertiesChangeByValue = new int[100];

    // 角色所持有的招式
    // Key：Slot
    // Value：Skill Id
    public Dictionary<int, int> _AttackSlotDict;
    // 角色标记
    public ActorMark _Mark = new ActorMark();
    // 角色当前状态
    public ActorState _State = new ActorState();
    // 角色技能释放触发机制
    public SkillTrigger _SkillTrigger = new SkillTrigger();
    // 角色Buff状态
    public ActorBuffList _ActorBuffList = new ActorBuffList();
    // ******************用于战斗的数据结束*************************** //


    public List<SkillCDData> _SkillCDList;
    public float _PublicCDCount = 0;
    // 角色所携带的技能ID
    public int[] _SkillsList = new int[4];
    public int _expToAdd = 0;
    public int _maxLevel;
    public int _TargetLevel;
    public int _TargetExp;
    public RoleData _OriginDatas;
    public ActorData(RoleData rdata)
    {
        _OriginDatas = rdata;
        feedDataFromRoleData();
    }

    /// <summary>
    /// Yuanzheng mode uses the hero's stored HP. Arcade mode asks ArcadeMG, and a negative result
    /// falls back to max HP. Every other mode starts at max HP.
    /// </summary>
    public int realTimeHp()
    {
        int hp = 0;
        int[] setPro = _OriginDatas.m_AttributeDatas[(int)RoleType.HERO]._PropertiesChangeByValue;
        switch (Singleton<DataCenter>.Ins.m_CombatData.m_Mode)
        {
            case LevelMode.Yuanzheng:
                hp = _OriginDatas.HeroHp;
                break;
            case LevelMode.Arcade:
                hp = Singleton<ArcadeMG>.Ins.getRealTimeHp(_OriginDatas._ConfigId);
                if (hp < 0)
                {
                    hp = setPro[(int)RolePropertyType.MAXHP];
                }
                break;
            default:
                hp = setPro[(int)RolePropertyType.MAXHP];
                break;
        }
        
        return hp;
    }

    public void feedDataFromRoleData()
    {
        _TargetLevel = _OriginDatas._Level;
        _TargetExp = _OriginDatas.exptub;
        _expToAdd = 0;
        int[] setPro = _OriginDatas.m_AttributeDatas[(int)RoleType.HERO]._PropertiesChangeByValue;
        _MaxHP = setPro[(int)RolePropertyType.MAXHP];
        // realTimeHp reads the role data directly, so it does not depend on _MaxHP being set
        // first.
        _HP = realTimeHp();
        _Attack = setPro[(int)RolePropertyType.ATTACK];
        _Defense = setPro[(int)RolePropertyType.DEFENCE];
        _MoveSpeed = setPro[(int)RolePropertyType.MOVESPEED];
        _AttackSpeed = setPro[(int)RolePropertyType.ATTACKSPEED];
        _HitRating = setPro[(int)RolePropertyType.HITRATE];
        _DodgeRating = setPro[(int)RolePropertyType.DODGERATE];
        _CritRating = setPro[(int)RolePropertyType.CRITRATE];
        _Recover = setPro[(int)RolePropertyType.RECOVER];
        // Only COLD, SICK and POISON are copied into the totals array; other slots keep their
        // current values.
        _PropertiesTotalValue[(int)RolePropertyType.COLD] = setPro[(int)RolePropertyType.COLD];
        _PropertiesTotalValue[(int)RolePropertyType.SICK] = setPro[(int)RolePropertyType.SICK];
        _PropertiesTotalValue[(int)RolePropertyType.POISON] = setPro[(int)RolePropertyType.POISON];
        // The slot table is recreated, so calling feedDataFromRoleData again discards any skills
        // assigned to slots.
        initAttackSlot();
    }

    private void initAttackSlot()
    {
        _AttackSlotDict = new Dictionary<int, int>();
        // Every slot value from SLOT_ONE to SLOT_EIGHT except SLOT_THREE and SLOT_SEVEN gets an
        // entry, and skill id 0 marks it empty.
        for (int slot = (int)AttackSlot.SLOT_ONE; slot <= (int)AttackSlot.SLOT_EIGHT; ++slot)
        {
            if (slot == (int)AttackSlot.SLOT_THREE || slot == (int)AttackSlot.SLOT_SEVEN)
                continue;
            _AttackSlotDict.Add(slot, 0);
        }
    }
}
