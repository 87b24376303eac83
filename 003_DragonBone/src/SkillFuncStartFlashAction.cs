/*
 * Start action that first moves the attacker next to an on-screen target. CalcPos classifies the
 * target's x against the camera. An off-screen target ends the step at once and skips the skill.
 * Otherwise the attacker is placed beside the target, turned to face it, and the skill action
 * plays. The inherited Update then waits out the start delay.
 */
using Cmd;
using UnityEngine;


public class SkillFuncStartFlashAction : SkillFuncStartAction
{
	public enum PosType
	{
		OutScreen = 0,
		LeftSide =1,
		Center = 2,
		RightSide = 3,
	};
	
		void Start()
		{
		PosType posType = CalcPos();
		
		if (posType == PosType.OutScreen)
		{
			Exit();
			return;
		}
		
		// Left side keeps facing (1,1,1) with slot 1; right side uses (1,1,-1) with slot 5.
		Vector3 vFirOppsite = new Vector3(1,1,1);
		int weizhi = 0;

		if (posType == PosType.LeftSide)
		{
			// (1,1,1) 右边攻击 右边受击
            weizhi = 1;
		}
		else if (posType == PosType.RightSide)
		{
            vFirOppsite = new Vector3(1, 1, -1);
            weizhi = 5;
		}
		//朝向与Z都实际上是反的
		
		Vector3 vTargetPos = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[m_Info._iTarget]._Transform.position;
		// Half-widths use integer division, so a width of 3 gives 1. AttackSlotOffset receives the
		// target's half-width and then the source's.
		int widthTarget = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[m_Info._iFrom]._Width/2;
		int widthSelf = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[m_Info._iTarget]._Width/2;
		// 如果宽度超过一个格子,那么就字边缘计算坐标
        vTargetPos += PreDecitionLogic.AttackSlotOffset(weizhi,widthSelf,widthTarget);

		// The position and facing changes go to the combat side before the skill action goes to
		// the logic side.
		vTargetPos = ActorUtility.AdjustZValue(vTargetPos, 0);
        ClientLogic.Ins.SendEventToCombat(CombatEvent.Actor_View_Change_Pos, m_Info._iFrom, vTargetPos);
		ClientLogic.Ins.SendEventToCombat(CombatEvent.Actor_View_Change_Face, m_Info._iFrom, vFirOppsite);
		m_fTime = 0.0f;
		ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_Action_Play_Skill, m_Info._iFrom, m_Info._Efffect);
	}
	
	PosType CalcPos()
	{
		float center = Camera.main.transform.position.x;
		// The bounds are the camera x plus or minus 95% of half the screen width in pixels. With a
		// 1280 width, 640 times 0.95 is 608, so a camera at x 0 gives -608 to 608.
		float minLimit = Camera.main.transform.position.x - Screen.width / 2 * 0.95f;
		float maxLimit = Camera.main.transform.position.x + Screen.width / 2 * 0.95f;
		
		Transform _oppositeTransform = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[m_Info._iTarget]._Transform;
		
		if (_oppositeTransform == null)
		{
			return PosType.OutScreen;
		}
		
		// Truncates x to an int, then: at or below the minimum is off screen, up to the center is
		// left side, and up to the maximum is right side. Example: x 100 with the camera at 0 is
		// right side.
		int oppoPointX = (int)_oppositeTransform.position.x;
		
		if (oppoPointX <= minLimit)
		{
			return PosType.OutScreen;
		}
		
		if (oppoPointX > minLimit && oppoPointX <= center)
		{
			return PosType.LeftSide;
		}
		
		if (oppoPointX > center && oppoPointX <= maxLimit)
		{
			return PosType.RightSide;
		}
		// Anything past the maximum, such as x 700 in the example above, is treated as off screen.
		return PosType.OutScreen;
	}
}
