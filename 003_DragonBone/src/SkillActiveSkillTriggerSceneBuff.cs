/*
 * The affect stage spawns a scene-buff NPC next to each living target of a TriggerSceneBuff entry,
 * applies every other entry as a property change, and then ends the skill.
 */
using UnityEngine;

public class SkillActiveSkillTriggerSceneBuff : SkillActiveSkillNormal
{
    public SkillActiveSkillTriggerSceneBuff()
        : base()
    {

    }

    protected override void OnAffect()
    {
        foreach (Cmd.Skill_Response.Target buff in _SkillData.list)
        {
            if (!ActorUtility.IsActorAlive(buff.uid))
            {
                continue;
            }
            if (buff.type == (int)AllAttributeType.TriggerSceneBuff)
            {
                TriggerBuff(buff.value, buff.uid);
            }
            else
            {
                CombatEventData cData = new CombatEventData(buff.type, buff.value, _SkillData.uid, buff.hitstate);
                ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_Data_Property_Change, buff.uid, cData);
            }
        }
        OnFinishSkill();
    }


    private void TriggerBuff(int iBuffID, int iToID)
    {
        // The entry's value keys the scene-buff table, which gives the NPC to spawn, its offset,
        // lifetime and binding.
        SceneBuffConfig cfg = Singleton<ConfigMG>.Ins.m_SceneBuffTable.GetConfigByKey(iBuffID);
        Vector3 iOffset = TypeFunc.ParseVector3FromString(cfg.OffsetPos);
        Transform tmpTarget = DataCenter.Ins.m_CombatData.m_CombatActorDatas[iToID]._Transform;
        // The offset's x is mirrored against the target's facing. With localScale.x 1, an offset
        // of (50,0,0) becomes -50. With -1, it stays 50.
        iOffset.x *= tmpTarget.localScale.x * -1;
        Vector3 iBornPos = tmpTarget.position + iOffset;

        // The config lifetime in milliseconds is converted to seconds, so 5000 becomes 5.0.
        CombatEventData data = new CombatEventData(iBornPos, _SkillData.uid,
            (cfg.LifeTime / 1000.0f));

        int id = ClientLogic.Ins._actorLogic.CreateActor(cfg.NPCID, data, ActorType.NPC_For_SceneBuff);
        // BindTarget 1 parents the new NPC under the target's transform so it follows the target.
        if (cfg.BindTarget == 1)
        {
            iCombatInstance inst = CombatSystem.Ins.getInstanceFromUid(id);
            ((Component)inst).gameObject.transform.parent = tmpTarget;
        }
    }

}
