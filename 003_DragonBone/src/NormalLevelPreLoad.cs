/*
 * Warms resource caches for a level in coroutines that yield one frame per item. PreLoad loads
 * shared resources, then the avatar and skills of each combat actor. It then loads the monsters
 * returned for the produce range 0 to 3 and finally sets PreLoadRes.s_PreLoad. SilentLoad carries
 * on with later monster ranges in steps of three until SceneManager returns null. It then clears
 * its records and destroys its own GameObject. m_AlreadyResList is shared by both coroutines, so a
 * name requested by one is skipped by the other. Skill effects come from the normal attack or
 * active skill tables by skill type, and from the skill preload table otherwise.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Cmd;


using UnityEngine;

/// <summary>
/// 关卡预加载资源管理类
/// </summary>
public class NormalLevelPreLoad : MonoBehaviour
{

    /// <summary>
    /// Names already requested, used to skip repeat loads. Contains is a linear search over the
    /// list.
    /// </summary>
    protected List<string> m_AlreadyResList = new List<string>();


    /// <summary>
    /// 技能预加载表
    /// </summary>
    protected Dictionary<int, SkillPreLoadConfig> m_Table = Singleton<ConfigMG>.Ins.m_SkillPreLoadTable.GetConfig();


    void Start()
    {
        // Keeps the component alive across scene loads so SilentLoad can still run inside the
        // level. SilentLoad destroys the GameObject when it finishes.
        GameObject.DontDestroyOnLoad(this);
    }

    /// <summary>
    /// 预加载资源
    /// </summary>
    public IEnumerator PreLoad()
    {
        LoadCommon();
        // Yielding after each step spreads the loading over several frames instead of stalling
        // one.
        yield return null;

        //加载玩家角色
        foreach (KeyValuePair<int, ActorData> _Pair in Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas)
        {
            LoadPlayer(_Pair.Key);
            yield return null;
        }

        //预加载怪物配置
        List<int> _iIDArray = SceneManager.Ins.GetProduceMonsterIDs(0, 3);
        if (_iIDArray != null)
        {
            foreach (int _ID in _iIDArray)
            {
                LoadMonster(_ID);
                yield return null;
            }

        }
        // Set only after every step above has been requested. PreLoadRes.SetImpl resets it to
        // false at the start of the next run.
        PreLoadRes.s_PreLoad = true;
        yield return null;
    }


    /// <summary>
    /// 默默及时加载资源(用于清理内存后再预加载)
    /// </summary>
    /// <returns></returns>
    public virtual IEnumerator SilentLoad()
    {
        int iCount = 1;
        // The arguments are evaluated left to right. The first call is (3, 6) and leaves iCount at
        // 2, the next is (6, 9), then (9, 12), and so on.
        List<int> _iIDArray = SceneManager.Ins.GetProduceMonsterIDs(3 * iCount, 3 * ++iCount);

        //预加载怪物配置
        while (_iIDArray != null)
        {
            foreach (int _ID in _iIDArray)
            {
                LoadMonster(_ID);
                yield return null;
            }

            //一波怪比较少
            _iIDArray = SceneManager.Ins.GetProduceMonsterIDs(3 * iCount, 3 * ++iCount);
        }

        // Empties the records before the component ends with its GameObject.
        m_AlreadyResList.Clear();
        GameObject.Destroy(this.gameObject);
        yield return null;
    }

    //预加载所有武将都会用到的资源
    private void LoadCommon()
    {
        // 预加载lua脚本
        CsLua.PreloadLuaScript();

        // The prepare flash effect name comes from the settings table. Recording it lets later
        // LoadEffect calls for the same name skip it.
        string prepareEffect = Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("SkillPrepareFlashEffect").Value;

        DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Effect/prefab/" + prepareEffect, typeof(GameObject));
        this.m_AlreadyResList.Add(prepareEffect);
    }

    /// <summary>
    /// 预加载玩家角色
    /// </summary>
    /// <param name="_uID"></param>
    protected void LoadPlayer(int _uID)
    {
        // 0 means no avatar. TryGetValue also leaves it 0 when the role has no Avatar gear entry.
        int _iActorAvatar = 0;

        //角色
        RoleData _PlayerData = Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[_uID];

        //装备的外观ID
        if (_PlayerData._Gears != null)
        {
            _PlayerData._Gears.TryGetValue(GearType.Avatar, out _iActorAvatar);
        }

        // Without an avatar from gear, the avatar comes from the advanced config matched to the
        // role's config ID and evolve star.
        if (_iActorAvatar == 0)
        {
            //没有装备，查找武将的外观ID
            int _iActorAdvancedId = RoleDataMG.GetActorAdvancedIdByEvolveStar(_PlayerData._ConfigId, _PlayerData.GetEvoloveStar());
            ActorAdvancedConfig _Config = Singleton<ConfigMG>.Ins.m_ActorAdvancedTable.GetConfigByKey(_iActorAdvancedId);
            _iActorAvatar = _Config.ActorResource;
        }

        LoadAvata(_iActorAvatar);
        // Skills are keyed by the role's config ID, which LoadSkills looks up in the actor common
        // table.
        LoadSkills(_PlayerData._ConfigId);


    }

    /// <summary>
    /// 预加载怪物
    /// </summary>
    /// <param name="_iConfig"></param>
    private void LoadMonster(int _iConfig)
    {
        int _iAvataConfigId = 0;

        ActorCommonConfig _Config = Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(_iConfig);
        // Monsters always use their default avatar from the actor common table.
        _iAvataConfigId = _Config.DefaultAvatarID;

        LoadAvata(_iAvataConfigId);
        LoadBirth(_iConfig);
        LoadSkills(_iConfig);
    }

    //预加载外观动画
    private void LoadAvata(int _ConfigID)
    {
        string _PlistStr = Singleton<ConfigMG>.Ins.m_AvatarEquipmentTable.GetConfigByKey(_ConfigID).AnimationName;
        // The animation name is the dedup key; the atlas name is not checked separately.
        if (m_AlreadyResList.Contains(_PlistStr))
            return;

        m_AlreadyResList.Add(_PlistStr);
        string _PngStr = Singleton<ConfigMG>.Ins.m_AvatarEquipmentTable.GetConfigByKey(_ConfigID).ResAtalasName;
        DBAnimationMG.Instance.preloadSkeletonAndAtlas(_PngStr, _PlistStr);
    }

    //预加载出生特效
    private void LoadBirth(int _ConfigID)
    {
        string _EffectStr = Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(_ConfigID).BirthEffect;
        if (m_AlreadyResList.Contains(_EffectStr))
            return;

        m_AlreadyResList.Add(_EffectStr);

        DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Effect/prefab/" + _EffectStr, typeof(GameObject));
    }

    //技能
    private void LoadSkills(int _ActorConfigID)
    {
        //普攻
        int _NormalAttackID = Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(_ActorConfigID).DefaultAttackID;
        // The normal attack loads before the SkillID check, so actors with SkillID 0 still get it.
        LoadSkill(_NormalAttackID);

        //武将技能
        int _ActorSkillTableID = Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(_ActorConfigID).SkillID;
        if (_ActorSkillTableID == 0)
            return;

        ActorSkillConfig _Config = Singleton<ConfigMG>.Ins.m_ActorSkillTable.GetConfigByKey(_ActorSkillTableID);

        // All eleven slots are passed; LoadSkill skips any that are 0.
        LoadSkill(_Config.Skill1ID);
        LoadSkill(_Config.Skill2ID);
        LoadSkill(_Config.Skill3ID);
        LoadSkill(_Config.Skill4ID);
        LoadSkill(_Config.Skill5ID);
        LoadSkill(_Config.Skill6ID);
        LoadSkill(_Config.Skill7ID);
        LoadSkill(_Config.Skill8ID);
        LoadSkill(_Config.Skill9ID);
        LoadSkill(_Config.Skill10ID);
        LoadSkill(_Config.Skill11ID);
    }

    //技能
    private void LoadSkill(int _SkillConfigID)
    {
        // 0 marks an empty skill slot.
        if (_SkillConfigID == 0)
            return;

        SkillMainConfig _MainConfig = Singleton<ConfigMG>.Ins.m_SkillMainTable.GetConfigByKey(_SkillConfigID);
        int _SubID = _MainConfig.SubSkillID;
        SkillType _SkillType = (SkillType)_MainConfig.SkillType;

        //普攻
        if (_SkillType == SkillType.SkillAttack)
        {
            NormalAttackConfig _NormalConfig = Singleton<ConfigMG>.Ins.m_NormalAttackTable.GetConfigByKey(_SubID);

            LoadEffect(_NormalConfig.StartEffect, EffectStyle.Play_Effect_File_Bind_Object);
            LoadEffect(_NormalConfig.HitEffect, EffectStyle.Play_Effect_File_Bind_Object);
            LoadEffect(_NormalConfig.FlyEffect, EffectStyle.Play_Effect_File_Fly_Object);

            return;
        }

        //主动
        if (_SkillType >= SkillType.ActiveSkillNormal && _SkillType <= SkillType.ActiveSkillStrength140056001)
        {
            ActiveSkillConfig _NormalConfig = Singleton<ConfigMG>.Ins.m_ActiveSkillTable.GetConfigByKey(_SubID);

            LoadEffect(_NormalConfig.StartEffect, EffectStyle.Play_Effect_File_Bind_Object);
            LoadEffect(_NormalConfig.HitEffect, EffectStyle.Play_Effect_File_Bind_Object);
            LoadEffect(_NormalConfig.FlyEffect, EffectStyle.Play_Effect_File_Fly_Object);

            return;
        }

        // Skills of other types are loaded only when the preload table has an entry for them.
        if (!m_Table.ContainsKey(_SkillConfigID))
            return;

        //被动技能
        SkillPreLoadConfig _Config = m_Table[_SkillConfigID];

        // The numeric IDs become strings for LoadEffect, and a 0 becomes "0", which LoadEffect
        // skips.
        LoadEffect(_Config.BindEffect1.ToString(), EffectStyle.Play_Effect_File_Bind_Object);
        LoadEffect(_Config.BindEffect2.ToString(), EffectStyle.Play_Effect_File_Bind_Object);
        LoadEffect(_Config.BindEffect3.ToString(), EffectStyle.Play_Effect_File_Bind_Object);

        LoadEffect(_Config.FlyEffect1.ToString(), EffectStyle.Play_Effect_File_Fly_Object);
        LoadEffect(_Config.FlyEffect1.ToString(), EffectStyle.Play_Effect_File_Fly_Object);
    }

    /// <summary>
    /// 加载特效
    /// </summary>
    /// <param name="_EffectStr"></param>
    /// <param name="_Style"></param>
    private void LoadEffect(string _EffectStr, EffectStyle _Style)
    {
        // Empty or "0" means no effect for this slot.
        if (string.Empty == _EffectStr || "0" == _EffectStr)
            return;

        int _ConfigID = 0;
        string _EffectNameStr;

        // Several IDs may share one field. For example, "12,0,15" loads IDs 12 and 15 and skips 0.
        // Convert.ToInt32 throws FormatException on a non-numeric piece.
        string[] _Array = _EffectStr.Split(new char[] { ',' });
        foreach (string _Str in _Array)
        {
            _ConfigID = Convert.ToInt32(_Str);

            if (0 == _ConfigID)
                continue;

            // The style only decides which table resolves the ID to a prefab name.
            if (_Style == EffectStyle.Play_Effect_File_Bind_Object)
                _EffectNameStr = Singleton<ConfigMG>.Ins.m_SkillBindEffectTable.GetConfigByKey(_ConfigID).EffectName;
            else
                _EffectNameStr = Singleton<ConfigMG>.Ins.m_SkillFlyEffectTable.GetConfigByKey(_ConfigID).EffectName;

            // Dedup is by prefab name, so two IDs that resolve to the same prefab load it once.
            if (m_AlreadyResList.Contains(_EffectNameStr))
                continue;

            m_AlreadyResList.Add(_EffectNameStr);

            DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Effect/prefab/" + _EffectNameStr, typeof(GameObject));
        }
    }


}
