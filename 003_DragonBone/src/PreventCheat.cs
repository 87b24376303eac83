/*
 * Collects combat skill results and sends them to the main server as a tower-order list. Save
 * moves through steps: in RandomRate a random draw may switch it to logging, LogInfo records one
 * entry per call, and after 21 entries LogOver stops recording. SendInfo sends what was gathered,
 * and Reset starts the cycle again.
 */
using UnityEngine;
using System.Collections.Generic;
using Cmd;
using Net;


public class PreventCheat : Singleton<PreventCheat>
{
	public enum StepState
	{
		RandomRate,
		LogInfo,
		LogOver,
	};
	/// <summary>
	/// Starts at RandomRate, the enum's first value, until Reset sets it explicitly.
	/// </summary>
	private StepState m_Step;

	private List<TowerOrder> m_LogInfo = new List<TowerOrder>();
	private int m_iLogTimes = 0;

	public void Reset ()
	{
		m_iLogTimes = 0;
		m_LogInfo.Clear ();
		m_Step = StepState.RandomRate;
	}


	public void Save (Skill_Response _SkillData)
	{
		switch (m_Step) {
		case StepState.RandomRate:
			RandomRate ();
			break;
		case StepState.LogInfo:
			LogInfo (_SkillData);
			break;
		default:
			break;
		}
	}

	public void SendInfo ()
	{
		TowerOrder_List tol = new TowerOrder_List ();
		foreach (TowerOrder item in m_LogInfo) {
			tol.list.Add (item);
		}

		BaseMonoMG<NetMG>.Ins.SendToMainSrv<TowerOrder_List> (NetProtocol.CP_TOWER_ORDER, tol);
		Reset ();
	}

	void RandomRate ()
	{
		int a = Random.Range (1, 5);
		if (a <= 30) {
			m_Step = StepState.LogInfo;
		}
	}
	void LogInfo (Skill_Response _SkillData)
	{
		// Skill results with no targets are not recorded and don't count toward the limit.
		if (_SkillData.list.Count <= 0)
			return;

		TowerOrder to = new TowerOrder ();
		to.toweridx = Singleton<DataCenter>.Ins.m_CombatData.m_LevelConfig.ID;
		to.fromuid = _SkillData.uid;
		// Both actor uids must be keys in m_CombatActorDatas, since they index it directly.
		to.fromidx = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas [to.fromuid]._OriginDatas._ConfigId;
		to.targetuid = _SkillData.list [0].uid;
		// 一次只有一个
		to.targetidx = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas [to.targetuid]._OriginDatas._ConfigId;
		to.skillidx = _SkillData.skillIdx;
		to.type = _SkillData.list [0].type;
		to.value = _SkillData.list [0].value;
		to.timestamp = System.DateTime.Now.ToString ();
		m_LogInfo.Add (to);
		// The count is checked after the add: the 21st entry makes it 21, which exceeds 20 and
		// ends logging.
		if (++m_iLogTimes > 20) {
			m_Step = StepState.LogOver;
		}
	}
}
