/*
 * Builds NPCs for film scenes. Create runs reset, prefab load, avatar, placement, birth effect and
 * state machine in that order, and here _Data is only the Vector3 position. Every step is virtual,
 * and subclasses override some steps and insert extra ones. m_Ins is the view created in step 2
 * and used by every later step, so the steps cannot be reordered.
 */
using UnityEngine;
using System;

public class NPCForFilmCreator : ActorCreator
{
    protected iCombatInstance m_Ins = null;

    public override int Create(int _iID, object _Data)
    {
        //1-1. 重置关键数据字段
        CreateStep1_Reset(_iID);

        //2. 资源创建
        CreateStep2_LoadPerfeb();

        //3. 动画
        CreateStep3_LoadAnimation(false);

        //4-1. 初始位置
        CreateStep4_InitData((Vector3)_Data);

        //4-2. 创建出生特效,不需要特效就不写
        Create4_1_CreateBirthEffect();

        //5. 状态机
        Create5_CreateActorMachine();

        return m_iID;
    }

    protected virtual void CreateStep1_Reset(int iID)
    {
        // m_iConfigID keeps the caller's ID for config lookups, while m_iID is a new UID from
        // LevelMG.
        m_Ins = null;
        m_iConfigID = iID;
        m_iID = LevelMG.Ins.generateUid();
    }

    protected virtual void CreateStep2_LoadPerfeb()
    {
        UnityEngine.Object prefab = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("ReservedResource/Prefab/Actor", typeof(GameObject));
        // A missing prefab is only logged; execution continues into Instantiate.
        if (null == prefab)
            DebugEx.Error("Can't Load Actor Perfeb.");
        GameObject obj = UnityEngine.Object.Instantiate(prefab) as GameObject;
        m_Ins = obj.GetComponent<ActorView>();
        m_Ins.uid = m_iID;
        // The view is announced to combat with its UID before the avatar is applied.
        SendEventToCombat(CombatEvent.Actor_Create, 0, new CombatEventData(m_iID, m_Ins));
    }

    protected virtual void CreateStep3_LoadAnimation(bool isUiUsed = false)
    {
        ActorCommonConfig config = Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(m_iConfigID);
        int iAvatarItemID = config.DefaultAvatarID;
        AvatarEquipmentConfig Item = Singleton<ConfigMG>.Ins.m_AvatarEquipmentTable.GetConfigByKey(iAvatarItemID);

        CombatEventData WholeAvatarData = new CombatEventData(Item.AnimationName, Item.ResAtalasName);
        // Sent straight to the view instance with a null target rather than through the combat
        // event path.
        m_Ins.OnRecvEvent(CombatEvent.Actor_View_Change_Whole_Avatar, null, WholeAvatarData);
    }

    protected virtual void CreateStep4_InitData(Vector3 _vPos)
    {
        // The Z value is adjusted by UID before the object is placed.
        ActorUtility.AdjustZValue(ref _vPos, m_iID);
        m_Ins.gameObject.transform.position = _vPos;
        m_Ins.gameObject.name = "NPCForFilm" + m_iID;
    }

    protected virtual void Create5_CreateActorMachine()
    {
        ClientLogic.Ins._actorLogic.NewActor(m_iID, new NPCForFilm(m_iID));
    }

    // 出生特效
    protected virtual void Create4_1_CreateBirthEffect()
    {
        Vector3 vPos = m_Ins.gameObject.transform.position;
        ActorCommonConfig config = Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(m_iConfigID);
        // An empty name or "0" means the NPC has no birth effect.
        if (string.Empty == config.BirthEffect || "0" == config.BirthEffect)
        {
            return;
        }
        UnityEngine.Object obj = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Effect/prefab/" + config.BirthEffect);
        if (null == obj)
        {
            DebugEx.Error("Super Error : " + config.BirthEffect + " not exist.");
        }
        GameObject eff = UnityEngine.Object.Instantiate(obj, vPos, Quaternion.identity) as GameObject;
        ActorUtility.AdjustEffectPos(eff, m_Ins.gameObject, 1); //调整特效位置
    }
}
