/*
 * Runs a timed buff on one combat actor as a Unity component. Start looks up the buff config by
 * ID, registers state-type buffs in the target's buff list, and plays a start effect parented
 * under this object. Each Update adds frame time to the lifetime. It applies the effect on the
 * first frame, then either never again or again each time the interval runs out. When the lifetime
 * in milliseconds elapses, state buffs leave the list, and resumable configs undo the change with
 * the opposite sign or by restoring the actor's own avatar. Avatar-type buffs swap the actor's
 * whole look instead of sending a property change.
 */
using UnityEngine;

public class MonomerBuffNormal : SkillBase
{
    /// <summary>
    /// Must be set before Start runs, because Start reads its buff ID, type and target uid.
    /// </summary>
    public BuffInfo _BuffInfo { get; set; }
    /// <summary>
    /// Seconds left until the next application; -1 means apply on the next Update.
    /// </summary>
    private float m_fInterval = 0;
    /// <summary>
    /// Seconds elapsed since OnStartBuff, compared against the config's LifeTime.
    /// </summary>
    private float m_fLifeTime = 0;
    private MonomerBuffConfig m_BuffConfig = null;

    void Start()
    {
        m_BuffConfig = Singleton<ConfigMG>.Ins.m_MonomerBuffTable.GetConfigByKey(_BuffInfo._iBuffID);
        // A config is expected to set exactly one of Resume and Interval. Both zero or both
        // nonzero only logs an error, and the buff still runs.
        if (m_BuffConfig.Resume == 0 && m_BuffConfig.Interval == 0)
        {
            DebugEx.Error("Error buff config,id is " + _BuffInfo._iBuffID);
        }
        else if (m_BuffConfig.Interval != 0 && m_BuffConfig.Resume != 0)
        {
            DebugEx.Error("Error Config with MonomerBuff,can't resume !");
        }


        // Only BuffState buffs are tracked in the target's buff list. If AddNewBuff returns false,
        // the skill is finished here, but OnStartBuff below is still called.
        if (_BuffInfo._Type == AllAttributeType.BuffState)
        {
            ActorData data = DataCenter.Ins.m_CombatData.m_CombatActorDatas[_BuffInfo._iTo];
            if (!data._ActorBuffList.AddNewBuff(this))//不能叠加，验证通过
            {
                OnFinishSkill();
            }
        }

        OnStartBuff();
    }

    private void OnStartBuff()
    {
        // -1 makes the first Update apply the effect at once, before any interval is counted.
        this.m_fInterval = -1;
        this.m_fLifeTime = 0;

        EffectMG.BindInfo info = new EffectMG.BindInfo();
        info._iDir = 0;
        info._BindObject = CombatSystem.Ins.getInstanceFromUid(_BuffInfo._iTo);
        // The effect is bound to the target actor. Reparenting the returned transform under this
        // object ties the effect to this component's GameObject.
        Transform trans = EffectMG.Ins.PlayEffectArray(m_BuffConfig.StartEffect, info, EffectStyle.Play_Effect_File_Bind_Object);
        if (null != trans)
        {
            trans.parent = this.transform;
        }
    }

    private void OnFinishBuff()
    {
        if (_BuffInfo._Type == AllAttributeType.BuffState)
        {
            ActorData data = DataCenter.Ins.m_CombatData.m_CombatActorDatas[_BuffInfo._iTo];
            data._ActorBuffList.RemoveBuff(_BuffInfo._iBuffID);
        }
        StopBuff();
    }

    public void StopBuff()
    {
        // Resume 1 undoes the change by applying it again in reverse. For example, a buff that
        // added 50 sends -50 here.
        if (m_BuffConfig.Resume == 1)
        {
            Affect(true);
        }
        OnFinishSkill();
    }

    void Update()
    {
        m_fLifeTime += Time.deltaTime;
        // LifeTime is in milliseconds, and 0 or less means the buff never expires by time. For
        // example, 3000 ends the buff on the first frame where m_fLifeTime reaches 3.0 s.
        if (m_BuffConfig.LifeTime > 0 && m_fLifeTime >= m_BuffConfig.LifeTime / 1000f)
        {
            OnFinishBuff();
            return;
        }

        // Interval 0 sets m_fInterval to 0, which is never below zero and never decremented, so
        // the effect applies once. Interval 500 sets 0.5 s, counts down, and reapplies on the
        // frame after it goes negative.
        if (m_fInterval < 0)//只作用一次后恢复
        {
            Affect();
            m_fInterval = m_BuffConfig.Interval / 1000f;
        }
        else if (m_BuffConfig.Interval > 0)
        {
            m_fInterval -= Time.deltaTime;
        }
    }

    private void Affect(bool bResume = false)
    {
        // Avatar buffs carry an avatar equipment key in _iValue rather than an amount, so they
        // return before the property-change event.
        if (_BuffInfo._Type == AllAttributeType.AvatarID)
        {
            if (bResume)
            {
                ResumeAvatar();
            }
            else
            {
                ChangeAvatar();
            }

            return;
        }

        // On resume the stored value is negated, so the logic side receives the exact inverse of
        // the original change.
        int iValue = bResume ? -1 * _BuffInfo._iValue : _BuffInfo._iValue;
        CombatEventData cData = new CombatEventData(_BuffInfo._Type, iValue, _BuffInfo._iFrom, _BuffInfo._iBuffID);
        ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_Data_Property_Change, _BuffInfo._iTo, cData);
    }


    private void ChangeAvatar()
    {
        ActorData data = DataCenter.Ins.m_CombatData.m_CombatActorDatas[_BuffInfo._iTo];
        AvatarEquipmentConfig cfg = Singleton<ConfigMG>.Ins.m_AvatarEquipmentTable.GetConfigByKey(_BuffInfo._iValue);
        // Hit box size comes from the equipment config, scaled by the resolution rates and
        // truncated to int.
        data._Width = (int)(cfg.Width * Singleton<SuitResolution>.Ins.GetActorXRate());
        data._Height = (int)(cfg.Height * Singleton<SuitResolution>.Ins.GetActorYRate());
        CombatEventData e = new CombatEventData(cfg.AnimationName, cfg.ResAtalasName, false);
        ClientLogic.Ins.SendEventToCombat(CombatEvent.Actor_View_Change_Whole_Avatar, _BuffInfo._iTo, e);

        // AI is switched off around the stop-all-action event so the avatar swap cuts the current
        // action, then it is switched back on.
        AIMG.Ins.EnableAI(_BuffInfo._iTo, false);//播放需中断当前动作的动画
        ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_Action_Stop_All_Action, _BuffInfo._iTo, e);//直接中断当
        AIMG.Ins.EnableAI(_BuffInfo._iTo, true);
    }

    private void ResumeAvatar()
    {
        ActorData data = DataCenter.Ins.m_CombatData.m_CombatActorDatas[_BuffInfo._iTo];
        // The actor's own avatar is rebuilt from its config ID and evolve star through the
        // advanced-actor table, not from anything saved when the buff started.
        RoleData originDatas = data._OriginDatas;
        int actorAdvancedId = RoleDataMG.GetActorAdvancedIdByEvolveStar(originDatas._ConfigId, originDatas.GetEvoloveStar());
        ActorAdvancedConfig advancedCfg = Singleton<ConfigMG>.Ins.m_ActorAdvancedTable.GetConfigByKey(actorAdvancedId);
        int iResAvatar = advancedCfg.ActorResource;
        AvatarEquipmentConfig cfg = Singleton<ConfigMG>.Ins.m_AvatarEquipmentTable.GetConfigByKey(iResAvatar);
        data._Width = (int)(cfg.Width * Singleton<SuitResolution>.Ins.GetActorXRate());
        data._Height =(int)( cfg.Height * Singleton<SuitResolution>.Ins.GetActorYRate());
        CombatEventData e = new CombatEventData(cfg.AnimationName, cfg.ResAtalasName, false);
        ClientLogic.Ins.SendEventToCombat(CombatEvent.Actor_View_Change_Whole_Avatar, _BuffInfo._iTo, e);
        int iWeaponId;
        // Without a weapon gear entry, the method returns before the weapon change and before the
        // AI pause and action stop.
        if (!originDatas._Gears.TryGetValue(GearType.Weapon, out iWeaponId))
        {
            return;
        }
        
        iCombatInstance instance = CombatSystem.Ins.getInstanceFromUid(_BuffInfo._iTo);
        PlayerCreator.ChangeWeapon(iWeaponId, instance, true);
        AIMG.Ins.EnableAI(_BuffInfo._iTo, false);//播放需中断当前动作的动画
        ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_Action_Stop_All_Action, _BuffInfo._iTo, e);//直接中断当
        AIMG.Ins.EnableAI(_BuffInfo._iTo, true);
    }
}
