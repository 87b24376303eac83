/*
 * Per-actor HUD record holding the blood bar, actor data, talk bubble and skill label; isDead
 * reads live combat state by uid.
 */
using UnityEngine;

public class HudData
{
    public ActorBloodUIScript hudUi;
    public ActorData actorData;
	public LevelTalkNormalPanelScript talkBubble;
	public ActorSkillLabelScript skillLabel;

    public bool isDead()
    {
        return Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[actorData._Uid]._State.IsState(ActorStateType.Dead);
    }

}
