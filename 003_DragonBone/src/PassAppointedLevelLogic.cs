/*
 * Tracks passes of the level in AdditionalID. Init seeds progress from that level's stored
 * iPassTimes.
 */
using UnityEngine;

public class PassAppointedLevelLogic : EventLogic {

	public PassAppointedLevelLogic()
	{
	}
	
	protected override void Init()
	{
		int pId = _Condition.AdditionalID;
		if(!DataCenter.Ins.m_LevelData.levelInfos.ContainsKey(pId))
		{
			// 如果不存在此关卡，则经过次数设为0
			m_Achieve = 0;
		}
		else
		{
			m_Achieve = DataCenter.Ins.m_LevelData.levelInfos[pId].iPassTimes;
		}
	}
	
	public override void Update (object _Data)
	{		
		// Only events whose First id is this level reach UpdateWithInitAchieveFunc; events for
		// other levels return early.
		int pId = (int)EventData.First(_Data);
		if(pId != _Condition.AdditionalID)
		{
			return;
		}
		UpdateWithInitAchieveFunc();
	}
}


public class PassAppointedLevelLogicFactory : EventLogicFactory
{
	public PassAppointedLevelLogicFactory()
	{
	}
    public override EventLogic Create()
    {
		return new PassAppointedLevelLogic();
	}
}
