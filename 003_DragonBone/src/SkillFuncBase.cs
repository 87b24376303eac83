/*
 * Base for skill effect steps: SkillFuncInfo carries source and target actor ids, an effect name
 * and an OnFinish callback. Exit destroys this component, and CalcuSkillFace gives a facing sign
 * from two positions.
 */
using UnityEngine;

public delegate void OnFinish();


public class SkillFuncInfo
{
	public int _iFrom;
	public int _iTarget;
	public string _Efffect;
	public OnFinish _FinishCallBack;
}

public class SkillFuncBase : iCombatInstance
{
	public virtual void Enter()
	{

	}

    public virtual void Exit()
	{
		GameObject.Destroy(this);
	}
	
	protected int CalcuSkillFace(UnityEngine.Vector3 vFrom, UnityEngine.Vector3 vTo)
	{
		// The sign depends only on x. Callers pass (target, source): a target at x 5 and a source
		// at x 2 give a delta of 3, which returns -1. Equal x returns 0.
		Vector3 vDelta = vFrom - vTo;

        if (vDelta.x > 0)
		{
            return -1;
		}
        else if (vDelta.x < 0)
		{
            return 1;
		}
		return 0;
	
	}
}
