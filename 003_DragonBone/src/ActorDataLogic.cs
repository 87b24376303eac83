/*
 * Keeps each combat actor's numeric data in step with combat events. OnRecvEvent takes property
 * changes, buff add/remove/stop and reset requests and applies them to the ActorData held in
 * DataCenter's m_CombatActorDatas. Property changes are routed by a numeric code: HP changes go
 * through the damage, immunity and redirect rules before the HUD and combat text are refreshed,
 * and attribute changes build up in per-actor value and percent arrays that UpdateActorData turns
 * into final stats. Update counts down the public and per-skill cooldowns of the major actor and
 * other players every frame, and tells the UI when one of the major actor's skills is ready.
 */
using UnityEngine;
using System.Collections.Generic;

public class ActorDataLogic : iCombatLogic
{
    #region 创建logic实例
    /// <summary>
    /// Reuses a GameObject named "ActorDataLogic" if the scene already has one, otherwise creates
    /// it; every call adds a new component to that object.
    /// </summary>
    static public ActorDataLogic CreateActorDataLogic()
    {
        GameObject gameObj = GameObject.Find("ActorDataLogic");
        if(null == gameObj)
        {
            gameObj = new GameObject("ActorDataLogic");
        }

        ActorDataLogic logic = gameObj.AddComponent<ActorDataLogic>();
        return logic;
    }
    #endregion

    //定时器
    void Update()
    {
        // Combat data may not exist yet, or may already be gone, so no cooldown ticks until it
        // does.
        if (Singleton<DataCenter>.Ins == null
            || Singleton<DataCenter>.Ins.m_CombatData == null)
        {
            return;
        }
        //数据中现有的逻辑实例
        foreach (KeyValuePair<int, ActorData> pair in Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas)
        {
            //只处理玩家和怪物,不处理NPC
            if (pair.Value._Mark.IsMajor() || pair.Value._Mark.IsOtherPlayer())
            {
                if (pair.Value._State.IsState(ActorStateType.Dead))
                {
                    continue;
                }
                // The public cooldown is decremented with no clamp, so it keeps going negative
                // once it has run out.
                pair.Value._PublicCDCount -= Time.deltaTime;
                List<SkillCDData> skillCdList = pair.Value._SkillCDList;
                if (skillCdList == null)
                {
                    continue;
                }
                for (int i = 0; i < skillCdList.Count; i++)
                {
                    // Skills already at zero are skipped, so the ready event below fires once per
                    // cooldown and not every frame.
                    if (skillCdList[i].SkillCDCount <= 0.0f)
                    {
                        continue;
                    }
                    skillCdList[i].SkillCDCount -= Time.deltaTime;
                    // Only the frame that pushes the count below zero clamps it and reports
                    // readiness; for example, 0.01 minus a 0.016 frame gives -0.006, which becomes
                    // 0 and sends the event.
                    if (skillCdList[i].SkillCDCount < 0.0f)
                    {
                        skillCdList[i].SkillCDCount = 0.0f;
                        //发消息给UI,技能CD完毕
                        if (pair.Value._Mark.IsMajor())
                        {
                            // Only the locally controlled actor's skill bar is told, keyed by
                            // actor uid and skill id.
                            CombatEventData data = new CombatEventData(pair.Key, skillCdList[i].SkillId);
                            SendEventToCombat(CombatEvent.UI_Role_Skill_Ready, 0, data, null);
                        }
                    }
                }
            }
        }
    }

    //逻辑通讯接口
    public override bool OnRecvEvent(CombatEvent eventName, int targetid, object data, delEventFinished onfinish = null)
    {
        // Casts data to the type each event expects, so a sender must pass CombatEventData,
        // MonomerBuffNormal or an int buff id to match; the method always returns false.
        switch (eventName)
        {
            case CombatEvent.Actor_Data_Property_Change:
                onPropertyChanged(targetid, (CombatEventData)data);
                break;
            case CombatEvent.Actor_Data_Add_Buff:
                onBuffAdded(targetid, (MonomerBuffNormal)data);
                break;
            case CombatEvent.Actor_Data_Remove_Buff:
                onBuffFinished(targetid, (int)data);
                break;
            case CombatEvent.Actor_Data_Stop_Buff:
                onBuffStopped(targetid, (int)data);
                break;
            case CombatEvent.Actor_Data_Reset_Data:
                resetActorData(targetid);
                break;
        }
        return false;
    }

    //属性切换
    private void onPropertyChanged(int uid, CombatEventData data)
    {
        // m_FirstObject is a routing code: 1 and 101 are HP changes, 200, 300, 400 and 500 are
        // handed to other handlers, and other codes below 100 or between 100 and 200 are added to
        // the value or percent attribute arrays.
        if (!ActorUtility.IsActorAlive(uid))
        {
            return;
        }
        int[] arrayValue = null;
        int index = 0;
        // Code 201 is dropped without any effect.
        if ((int)data.m_FirstObject == 201)
        {
            return;
        }

        if ((int)data.m_FirstObject == 1)
        {
            // Hit states above 2 are rewritten to Normal, so the HitState cast below only ever
            // sees values 0 to 2.
            if ((int)data.m_ForthObject > 2)
            {
                data.m_ForthObject = HitState.Normal;
            }
            onHPChanged(uid, (int)data.m_SecondObject, (int)data.m_ThirdObject, (HitState)(int)data.m_ForthObject);
            return;
        }
        else if ((int)data.m_FirstObject == 101)
        {
            onHPChangedByPercent(uid, (int)data.m_SecondObject, (int)data.m_ThirdObject, (HitState)(int)data.m_ForthObject);
            return;
        }
        else if ((int)data.m_FirstObject == 64)
        {
            // Codes 64 and 164 change the running skill cooldowns and then do not return, so the
            // amount is also added to slot 64 of the value array or the percent array below.
            onSkillCDCountChanged(uid, (int)data.m_SecondObject, (int)data.m_ThirdObject, false);
        }
        else if ((int)data.m_FirstObject == 164)
        {
            onSkillCDCountChanged(uid, (int)data.m_SecondObject, (int)data.m_ThirdObject, true);
        }

        int propertyType = (int)data.m_FirstObject;
        if ((int)data.m_FirstObject == 200)
        {
            // Builds a new event payload with the third and second objects swapped, then passes
            // the fourth, before the AI is notified that this actor was buffed.
            CombatEventData affectData = new CombatEventData(data.m_ThirdObject,
                                                            data.m_SecondObject,
                                                            data.m_ForthObject);
            ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_AI_Be_Buffed, uid, affectData, null);
            return;
        }
        if ((int)data.m_FirstObject == 300)
        {
            // The second object is a signed state bit index; see updateActorState.
            updateActorState(uid, (int)data.m_SecondObject, (int)data.m_ThirdObject);
            return;
        }
        if ((int)data.m_FirstObject == 400)//更改角色的技能
        {
            OnChangeAttackID(uid, (int)data.m_SecondObject);
            return;
        }
        if ((int)data.m_FirstObject == 500)//更改倒计时
        {
            OnChangeLevelCountDownTime((int)data.m_SecondObject);
            return;
        }
        // Codes below 100 index the flat-value array directly; codes 101 to 199 use the percent
        // array at code minus 100, so 103 adds to percent slot 3.
        if (propertyType < 100)
        {
            arrayValue = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[uid]._PropertiesChangeByValue;
            index = (int)data.m_FirstObject;
        }
        else if (propertyType > 100 && propertyType < 200)
        {
            arrayValue = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[uid]._PropertiesChangeByPercent;
            index = (int)data.m_FirstObject % 100;
        }
        else if (propertyType > 200)
        {
            DebugEx.Error("Super Error with Skill Config !!!");
            return;
        }
        // The delta builds up on top of earlier changes, and the attribute is recomputed at once
        // from the new totals.
        arrayValue[index] += (int)data.m_SecondObject;
        UpdateActorData(uid, (AllAttributeType)index);

    }

    /// <summary>
    /// Final attribute = (base + flat bonus) × (100 + percent bonus) / 100, truncated to int. For
    /// example, base 100, flat +20 and percent +50 give 120 × 1.5 = 180.
    /// </summary>
    private void UpdateActorData(int uid, AllAttributeType propertyType)
    {
        ActorData actorData = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[uid];
        float fPrecent = (100.0f + actorData._PropertiesChangeByPercent[(int)propertyType]) / 100.0f;
        int value = 0;
        // Base values come from row 8 of the origin data, and each case below reads its own fixed
        // slot of that row.
        int[] tempBaseValues = actorData._OriginDatas.m_AttributeDatas[8]._PropertiesChangeByValue;
        switch (propertyType)
        {
            case AllAttributeType.MaxHP:
                value = (int)((tempBaseValues[5] + actorData._PropertiesChangeByValue[(int)propertyType]) * fPrecent);
                // A large negative bonus is floored at zero rather than giving the stat a negative
                // value.
                if (value < 0)
                {
                    value = 0;
                }
                actorData._MaxHP = value;
                // Lowering MaxHP also pulls current HP down so that HP never exceeds the new
                // maximum.
                if (actorData._HP > actorData._MaxHP)
                {
                    actorData._HP = actorData._MaxHP;
                }
                break;
            case AllAttributeType.ATK:
                value = (int)((tempBaseValues[3] + actorData._PropertiesChangeByValue[(int)propertyType]) * fPrecent);
                if (value < 0)
                {
                    value = 0;
                }
                actorData._Attack = value;
                break;
            case AllAttributeType.DEF:
                value = (int)((tempBaseValues[4] + actorData._PropertiesChangeByValue[(int)propertyType]) * fPrecent);
                if (value < 0)
                {
                    value = 0;
                }
                actorData._Defense = value;
                break;
            case AllAttributeType.MOVSpeed:
                value = (int)((tempBaseValues[2] + actorData._PropertiesChangeByValue[(int)propertyType]) * fPrecent);
                if (value < 0)
                {
                    value = 0;
                }
                actorData._MoveSpeed = value;
                break;
            case AllAttributeType.ATKSpeed:
                value = (int)((tempBaseValues[7] + actorData._PropertiesChangeByValue[(int)propertyType]) * fPrecent);
                if (value < 0)
                {
                    value = 0;
                }
                actorData._AttackSpeed = value;
                break;
            case AllAttributeType.HitRating:
                value = (int)((tempBaseValues[8] + actorData._PropertiesChangeByValue[(int)propertyType]) * fPrecent);
                if (value < 0)
                {
                    value = 0;
                }
                actorData._HitRating = value;
                break;
            case AllAttributeType.DodgeRating:
                value = (int)((tempBaseValues[9] + actorData._PropertiesChangeByValue[(int)propertyType]) * fPrecent);
                if (value < 0)
                {
                    value = 0;
                }
                actorData._DodgeRating = value;
                break;
            case AllAttributeType.CritRating:
                value = (int)((tempBaseValues[10] + actorData._PropertiesChangeByValue[(int)propertyType]) * fPrecent);
                if (value < 0)
                {
                    value = 0;
                }
                actorData._CritRating = value;
                break;
            case AllAttributeType.SkillCD:
                // SkillCD is not a single stored stat; it rescales every skill's cooldown.
                refreshSkillCD(uid);
                break;
            case AllAttributeType.ToHeavyArmor:
            case AllAttributeType.ToLeatherArmor:
            case AllAttributeType.ToClothArmor:
                // The three armor types use their own enum value as the base slot and store the
                // result in _PropertiesTotalValue.
                value = (int)((tempBaseValues[(int)propertyType] + actorData._PropertiesChangeByValue[(int)propertyType]) * fPrecent);
                if (value < 0)
                {
                    value = 0;
                }
                actorData._PropertiesTotalValue[(int)propertyType] = value;
                break;
        }
    }

    /// <summary>
    /// Rows are the attacker's weapon type and columns the defender's. The diagonal is Normal, and
    /// each row gives Restraint to one other type and BeRestraint to the remaining one.
    /// </summary>
    private EHeroAttackCombatTextType[,] m_arrayHeroAttackTypeTable = new EHeroAttackCombatTextType[3, 3]
    {
        //拳头         爪子           礼炮
        {EHeroAttackCombatTextType.EN_HACTT_Normal,EHeroAttackCombatTextType.EN_HACTT_Restraint,EHeroAttackCombatTextType.EN_HACTT_BeRestraint},//拳头
        {EHeroAttackCombatTextType.EN_HACTT_BeRestraint,EHeroAttackCombatTextType.EN_HACTT_Normal,EHeroAttackCombatTextType.EN_HACTT_Restraint},//爪子
        {EHeroAttackCombatTextType.EN_HACTT_Restraint,EHeroAttackCombatTextType.EN_HACTT_BeRestraint,EHeroAttackCombatTextType.EN_HACTT_Normal},//礼炮
    };

    /// <summary>
    /// Returns Normal unless both actors are found in combat data.
    /// </summary>
    private EHeroAttackCombatTextType GetCombatTextHeroAttackType(int uid, int fromeUid)
    {
        ActorData attackActor = null;
        ActorData defenceActor = null;
        EHeroAttackCombatTextType type = EHeroAttackCombatTextType.EN_HACTT_Normal;
        if (Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas.TryGetValue(uid, out defenceActor) 
            && Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas.TryGetValue(fromeUid, out attackActor))
        {
            //武器的枚举值从20开始,-20变成0开始,数组不就可以用武器类型作为三角形的顶点了吗?
            int attackWeaponType = (int)attackActor._OriginDatas._AttackType - 20; 
            int defenceWeaponType = (int)defenceActor._OriginDatas._AttackType - 20; 
            // An attack type of 20 against 21 looks up [0,1], which is Restraint.
            type = m_arrayHeroAttackTypeTable[attackWeaponType, defenceWeaponType];
        }
        return type;
    }

    //血量变化
    private void onHPChanged(int uid, int value, int fromeUid, HitState hitState)
    {
        // Once combat has ended, HP changes are ignored.
        if (Singleton<DataCenter>.Ins.m_CombatData.isEnd)
        {
            return ;
        }
        
        ActorData data = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[uid];

        //免疫所有伤害的buff
        if (data._State.IsState(ActorStateType.CannotBeAttacked) && value < 0)
        {
            // An immune actor still raises the taking-damage AI event but keeps its HP, and no HUD
            // update or combat text follows.
            ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_AI_Taking_Damage, uid, fromeUid);
            //无论血量有没有变化都需要通知无敌buff动作时间到了
            return;
        }

        //被攻击时事件
        if (value < 0)
        {
            // The AI is told about the hit before any redirection, using the originally targeted
            // uid.
            ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_AI_Taking_Damage, uid, fromeUid);
        }

        //伤害转移状态
        //1.寻找buff中类型为伤害转移的buff
        //2.对被指定的目标造成真实伤害
        if (data._ActorBuffList.GetBuffByType(BuffStateType.AttackTransform).Count > 0
            && value < 0)
        {
            // Damage moves to the caster of the first damage-transfer buff, but only while that
            // caster is alive; otherwise the original target takes it.
            int id = data._ActorBuffList.GetBuffByType(BuffStateType.AttackTransform)[0]._BuffInfo._iFrom;
            if (ActorUtility.IsActorAlive(id))//TOP01-6578 BUFF常驻
            {
                uid = id;
                data = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[uid];
            }
        }
        //攻击吸血状态
        //将造成的损伤转换为自身回血
        else if (data._State.IsState(ActorStateType.AttackAbsorb)
            && value < 0)
        {
            // Only one of transfer, absorb and bounce applies, in that order of priority; absorb
            // turns damage into healing of the same size.
            value *= -1;
        }
        //反弹状态
        //1.将损伤转换给攻击者
        else if (data._State.IsState(ActorStateType.AttackBounce)
            && value < 0)
        {
            // Bounce sends the whole hit back to the attacker's data instead.
            uid = fromeUid;
            data = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[uid];
        }
        if (data._State.IsState(ActorStateType.HealingEffectBonus)
            && value > 0)
        {
            // The bonus is checked on the final recipient, so absorbed damage can gain it as well:
            // -100 becomes +100 and then 150.
            value = (int)(value * 1.5f);
        }
        // HP is kept within 0 to MaxHP, but the text below shows the unclamped value.
        data._HP += value;
        if (data._HP < 0)
        {
            data._HP = 0;
        }
        else if (data._HP > data._MaxHP)
        {
            data._HP = data._MaxHP;
        }
        ClientLogic.Ins._combatUILogic.refreshActorHud(uid);
        // Hit states other than Normal and Crit change HP without showing any combat text.
        switch (hitState)
        {
            case HitState.Normal:
                if (value < 0)
                {
                    ClientLogic.Ins._combatUILogic.showCombatText(uid, value.ToString(), CombatTextType.Attack, GetCombatTextHeroAttackType(uid, fromeUid));
                }
                else
                {
                    ClientLogic.Ins._combatUILogic.showCombatText(uid, value.ToString(), CombatTextType.Cure, EHeroAttackCombatTextType.EN_HACTT_Normal);
                }
                break;
            case HitState.Crit:
                ClientLogic.Ins._combatUILogic.showCombatText(uid, value.ToString(), CombatTextType.Crit, EHeroAttackCombatTextType.EN_HACTT_Normal);
                break;
        }

        // The alive check skips actors already in the Dead state, so reaching zero HP again does
        // not send another die event for them.
        if (data._HP == 0)
        {
            if (!ActorUtility.IsActorAlive(uid))
            {
                return;
            }
            ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_Action_Die, uid, value);
        }
    }

    //百分比形式HP变化
    private void onHPChangedByPercent(int uid, int percentValue, int fromeUid, HitState hitState)
    {
        // Works like onHPChanged but scales by MaxHP; there is no combat-end check here, and the
        // AI is notified before the immunity check.
        ActorData data = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[uid];
        if (percentValue < 0)
        {
            // Runs before the immunity check, so immune actors still report the hit.
            ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_AI_Taking_Damage, uid, fromeUid);
        }
        
        if (data._State.IsState(ActorStateType.CannotBeAttacked) && percentValue < 0)
        {
            return;
        }
        
        if (data._ActorBuffList.GetBuffByType(BuffStateType.AttackTransform).Count > 0
            && percentValue < 0)
        {
            int id = data._ActorBuffList.GetBuffByType(BuffStateType.AttackTransform)[0]._BuffInfo._iFrom;
            if (ActorUtility.IsActorAlive(id))//TOP01-6578
            {
                uid = id;
                data = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[uid];
            }
        }
        else if (data._State.IsState(ActorStateType.AttackAbsorb)
            && percentValue < 0)
        {
            percentValue *= -1;
        }
        else if (data._State.IsState(ActorStateType.AttackBounce)
            && percentValue < 0)
        {
            uid = fromeUid;
            data = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[uid];
        }
        if (data._State.IsState(ActorStateType.HealingEffectBonus)
            && percentValue > 0)
        {
            percentValue = (int)(percentValue * 1.5f);
        }
        // HP is recorded before the change so that the combat text shows the HP actually lost
        // after clamping rather than the requested amount.
        int hpBeforeChange = data._HP;//TOP01-6539 加上这句话修改了伤害显示为0的问题
        int[] tempValue = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[uid]._PropertiesChangeByPercent;

        // Slot 1 of the percent array is overwritten with this change rather than added to.
        tempValue[1] = percentValue;
        // MaxHP 1000 at -10% gives -100; if HP was 50 it clamps to 0 and the text shows -50.
        data._HP += (int)((float)data._MaxHP * (float)percentValue / 100);
        if (data._HP <= 0)
        {
            data._HP = 0;
        }
        else if (data._HP > data._MaxHP)
        {
            data._HP = data._MaxHP;
        }
        ClientLogic.Ins._combatUILogic.refreshActorHud(uid);
        switch (hitState)
        {
            case HitState.Normal:
                // The sign of the real HP difference picks between Attack and Cure text.
                if (data._HP - hpBeforeChange < 0)
                {
                    ClientLogic.Ins._combatUILogic.showCombatText(uid, (data._HP - hpBeforeChange).ToString(), CombatTextType.Attack, GetCombatTextHeroAttackType(uid, fromeUid));
                }
                else
                {
                    ClientLogic.Ins._combatUILogic.showCombatText(uid, (data._HP - hpBeforeChange).ToString(), CombatTextType.Cure, EHeroAttackCombatTextType.EN_HACTT_Normal);
                }
                break;
            case HitState.Crit:
                ClientLogic.Ins._combatUILogic.showCombatText(uid, (data._HP - hpBeforeChange).ToString(), CombatTextType.Crit, EHeroAttackCombatTextType.EN_HACTT_Normal);
                break;
        }

        if (data._HP == 0)
        {
            if (!ActorUtility.IsActorAlive(uid))
            {
                return;
            }
            // The die event carries the actual HP difference, not the percentage.
            ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_Action_Die, uid, (data._HP - hpBeforeChange));
        }
    }

    /// <summary>
    /// 改变技能CD
    /// </summary>
    private void onSkillCDCountChanged(int uid, int value, int fromeUid, bool isPercent)
    {
        // The percent form scales each remaining count by (1 + value/100), so -50 halves it; the
        // flat form adds value. Either way the result is floored at 0.
        ActorData data = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[uid];
        for (int i = 0; i < data._SkillCDList.Count; ++i )
        {
            if (isPercent)
            {
                data._SkillCDList[i].SkillCDCount *= 1.0f + value * 1.0f / 100;
            }else{
                data._SkillCDList[i].SkillCDCount += value;
            }

            if (data._SkillCDList[i].SkillCDCount < 0)
            {
                data._SkillCDList[i].SkillCDCount = 0;
            }
        }
    }

    /// <summary>
    /// 重设技能CD
    /// </summary>
    /// <param name="uid"></param>
    private void refreshSkillCD(int uid)
    {
        // Cooldown = (config cooldown in ms / 1000 + flat slot 63) × (100 + percent slot 63) /
        // 100. For example, 5000 ms with -1 and -20% gives 4 × 0.8 = 3.2 s. skills[i] must line up
        // index for index with _SkillCDList.
        ActorData data = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[uid];
        List<int> skills = data._SkillTrigger.GetActiveSkill();
        for (int i = 0; i < data._SkillCDList.Count; ++i)
        {
            //获取默认的entryid
            float defaultCD = SkillLogic.GetActiveSkillCD(skills[i]) / 1000.0f;
            //百分比加
            float fPercentValue = (100.0f + data._PropertiesChangeByPercent[63]) / 100.0f;
            //数值直接加上去
            float fValue = (defaultCD + data._PropertiesChangeByValue[63]) * fPercentValue;
            if (fValue < 0)
            {
                fValue = 0;
            }
            data._SkillCDList[i].SkillCD = fValue;
            //冷却时间缩短，冷却时间超前使用
            if (data._SkillCDList[i].SkillCD < data._SkillCDList[i].SkillCDCount)
            {
                // A remaining count longer than the new cooldown is cut down to it, so shortening
                // a cooldown also takes effect on skills already cooling down.
                data._SkillCDList[i].SkillCDCount = data._SkillCDList[i].SkillCD;
            }
        }
    }

    /// <summary>
    /// 重置技能CD
    /// </summary>
    /// <param name="uid"></param>
    private void resetSkillCD(int uid)
    {
        // Setting every remaining count to 0 makes all skills ready at once.
        ActorData data = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[uid];
        for (int i = 0; i < data._SkillCDList.Count; ++i)
        {
            data._SkillCDList[i].SkillCDCount = 0.0f;
        }
    }

    /// <summary>
    /// 初始化所有属性变化值
    /// </summary>
    private void resetAllActorData()
    {
    }

    /// <summary>
    /// 初始化单体属性变化值
    /// </summary>
    private void resetActorData(int uid)
    {
        // Both bonus arrays are cleared over the length of the percent array, so they are expected
        // to be the same length.
        ActorData data = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[uid];
        for (int i = 0; i < data._PropertiesChangeByPercent.Length; ++i)
        {
            data._PropertiesChangeByPercent[i] = 0;
            data._PropertiesChangeByValue[i] = 0;
        }
        // Stats are rebuilt from the role data only after the bonuses are cleared, and cooldowns
        // are reset afterwards.
        data.feedDataFromRoleData();
        resetSkillCD(uid);
    }

    private void updateActorState(int uid, int actorStateType, int fromId)
    {
        // The argument is a signed bit index: 3 adds flag 1<<3 = 8 and -3 removes it; 0 falls to
        // the remove branch and clears flag 1.
        ActorData data = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[uid];
        //添加状态
        if (actorStateType > 0)
        {
            data._State.AddState((ActorStateType)(1 << actorStateType));
        }
        //删除状态
        else
        {
            actorStateType *= -1;
            data._State.DeleteState((ActorStateType)(1 << actorStateType));
        }
    }

    /// <summary>
    /// 添加buff
    /// </summary>
    private void onBuffAdded(int uid, MonomerBuffNormal buffIns)
    {
        // The buff instance is owned by the actor's buff list from here on.
        ActorData data = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[uid];
        data._ActorBuffList.AddNewBuff(buffIns);
    }

    /// <summary>
    /// 移除buff
    /// </summary>
    private void onBuffFinished(int uid, int buffId)
    {
        // Removal and stopping are separate calls on the buff list, addressed by buff id.
        ActorData data = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[uid];
        data._ActorBuffList.RemoveBuff(buffId);
    }

    /// <summary>
    /// 停止buff
    /// </summary>
    private void onBuffStopped(int uid, int buffId)
    {
        ActorData data = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[uid];
        data._ActorBuffList.StopBuff(buffId);
    }

    #region 玩家通知改变自身技能

    private void OnChangeAttackID(int _UID, int iSkillID)
    {
        // A positive id replaces the skill in slot 0; zero or a negative id restores the
        // DefaultAttackID from the actor's config.
        ActorData data = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[_UID];
        if (iSkillID > 0)             //新增技能
        {
            data._SkillsList[0] = iSkillID;
        }
        else                        //默认技能
        {
            int iConfigId = data._OriginDatas._ConfigId;
            ActorCommonConfig Config = Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(iConfigId);

            data._SkillsList[0] = Config.DefaultAttackID;
        }

    }

    #endregion

    #region 剧情技能可以修改关卡倒计时长
    //改变关卡的倒计时
    private void OnChangeLevelCountDownTime(int timeChangeInSecond)
    {
        // The change is in seconds and may be negative to shorten the level timer.
        Singleton<DataCenter>.Ins.m_CombatData.TimeCountDownInSec += timeChangeInSecond;
    }
    #endregion
}
