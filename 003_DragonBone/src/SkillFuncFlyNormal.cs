/*
 * Moves a projectile effect from a source actor toward a target. Start checks that both actors
 * exist, sets the facing, aligns z, places the object at the source and binds the fly effect to
 * it. Each Update steps toward the target's position plus _vOffPos at _iSpeed units per second and
 * turns the object along its path. Exit runs the finish callback and then destroys the component.
 */
using System;
using Cmd;
using UnityEngine;

	
public class SkillFlyInfo : SkillFuncInfo
{
	public int _iSpeed;
	public iCombatInstance _TargetObejct;
    public UnityEngine.Vector3 _vOffPos = new UnityEngine.Vector3(0, 0, 0);
}

public class SkillFuncFlyNormal : SkillFuncBase
{
	public SkillFlyInfo m_Info = new SkillFlyInfo();

    protected UnityEngine.Vector3 m_vPreTarget;
	void Start()
	{
		EffectMG.FlyInfo info = new EffectMG.FlyInfo();

		// If either actor is gone, the flight ends before any effect plays, but the finish
		// callback still runs.
		if (!ActorUtility.IsActorObjectExist(m_Info._iFrom) || !ActorUtility.IsActorObjectExist(m_Info._iTarget) )
		{
		    Exit();
            return;
		}

		Vector3 vFrom = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[m_Info._iFrom]._Transform.position;
        Vector3 vTarget = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[m_Info._iTarget]._Transform.position;
		// When source and target share an x, the sign falls back to the source's localScale.z cast
		// to int.
		info._iDir = CalcuSkillFace(vTarget, vFrom);
		if (info._iDir == 0)
		{
			info._iDir = (int)Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[m_Info._iFrom]._Transform.localScale.z;
		}
		//调整Z坐标
		ActorUtility.AdjustZValue(ref vFrom, m_Info._TargetObejct.uid);
		transform.position = vFrom;

		//坐标调整完毕后，绑定
		info._BindObject = this;
		info._iFrom = m_Info._iFrom;
		info._iTarget = m_Info._iTarget;
		Singleton<EffectMG>.Ins.PlayEffectArray(m_Info._Efffect, info,EffectStyle.Play_Effect_File_Fly_Object);

		// Compares against vFrom after its z adjustment to pick mode 0 or 1 for AdjustEffectPos.
		if (vTarget.z > vFrom.z)
		{
            ActorUtility.AdjustEffectPos(gameObject, (m_Info._TargetObejct).gameObject, 0);
		}
		else
		{
            ActorUtility.AdjustEffectPos(gameObject, (m_Info._TargetObejct).gameObject, 1);
		}
	}
	
	void Update () 
	{
		//当原目标没死时，更新目标坐标
		if (m_Info._TargetObejct != null)
		{
			// With no target left, the projectile keeps heading for the last position stored here.
			m_vPreTarget = m_Info._TargetObejct.transform.position + m_Info._vOffPos;		
		}
		
		UnityEngine.Vector3 vCurToTarget = m_vPreTarget - transform.position;
		vCurToTarget.Normalize();

		// Example: _iSpeed 300 at a 0.02-second frame gives a 6-unit step.
		float fDt = m_Info._iSpeed * Time.deltaTime;
		transform.position += vCurToTarget * fDt;
			
		// Flight ends when the squared remaining distance drops below the step, or when the
		// direction to the target differs from the direction just moved, which happens once the
		// projectile passes it.
		UnityEngine.Vector3 nowTargetPos = m_vPreTarget - transform.position;
		float length = nowTargetPos.sqrMagnitude;
		nowTargetPos.Normalize();
		//飞行结束判定
        if (length < fDt|| nowTargetPos != vCurToTarget)
		{
			Exit();
			return;
		}
		else
		{
			//角度调整
			nowTargetPos.z = 0;
			nowTargetPos.Normalize();
			// Direction is flattened to the xy plane, then the object is rotated so its local -x
			// axis points along it.
			transform.rotation = Quaternion.FromToRotation(new Vector3(-1, 0, 0), nowTargetPos);
		}
	}

	public override void Exit()
	{
		if( m_Info._FinishCallBack != null)
		{
			m_Info._FinishCallBack();
		}
		base.Exit();
	}
}
