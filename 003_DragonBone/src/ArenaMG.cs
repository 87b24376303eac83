/*
 * Runs a three-round arena match against the current challenge target. InitTeamData copies three
 * attacking and three defending hero lists, and each round fights the lists at index 0. OnActorDie
 * and ArenaTimeup remove a finished round from both sides and append its result to CombatResult.
 * Between rounds the AI is stopped, the field is cleared and a round result panel is shown, whose
 * countdown calls OnStartNextCombat to spawn the next pair of lists. After the last round
 * SendArenaResultToServer reports the tally, and OnSendArenaResult stores the award items and
 * opens the final result panel.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using Cmd;
using Net;
using UnityEngine;


public class ArenaMG : Singleton<ArenaMG> {

    public ItemList_Response _ArenaAwardItems;

    public bool IsStartUpdateLimitTime;

    public List<List<RoleData>> m_SelfTeam = new List<List<RoleData>>();//arena role infomation
    public List<List<RoleData>> m_EnemyTeam = new List<List<RoleData>>();
    public List<bool> CombatResult = new List<bool>();

    private int _challengeTargetUId;

    // While a finished round's fighters are cleared off (ClearCombatField), their deaths end no round.
    private bool _clearingField;

    public void InitTeamData()
    {
        ResetData();
        _challengeTargetUId = Singleton<DataCenter>.Ins.m_ColiseumData.currentTargetId;
        for (int i = 0; i < 3; i++)
        {
            // Copies each queue into a new list, so removing dead heroes during combat leaves the
            // DataCenter queue lists unchanged.
            m_SelfTeam.Add(new List<RoleData>(Singleton<DataCenter>.Ins.m_ColiseumData.m_AttackQueues[i].list));
        }
        for (int i = 0; i < 3; i++)
        {
            m_EnemyTeam.Add(new List<RoleData>(Singleton<DataCenter>.Ins.m_ColiseumData.m_TargetColiseumDataDic[_challengeTargetUId].m_defenseQueues[i].list));
        }
    }

    public void OnActorDie(int targetid)
    {
        if (_clearingField)
            return;
        // Walks backwards so that RemoveAt does not shift entries still to be checked.
        for (int i = m_SelfTeam[0].Count-1; i >=0; i--)
        {
            if (m_SelfTeam[0][i].heroID == targetid)
            {
                m_SelfTeam[0].RemoveAt(i);
            }
        }

        for (int i = m_EnemyTeam[0].Count-1; i >=0; i--)
        {
            // OnStartNextCombat spawns enemy actors with id heroID + 9000, so the same offset is
            // needed to match them here.
            if (m_EnemyTeam[0][i].heroID + 9000 == targetid)
            {
                m_EnemyTeam[0].RemoveAt(i);
            }
        }


        // The player's wipe is checked first, so if both sides empty in the same call the round
        // counts as a loss.
        if (m_SelfTeam[0].Count <= 0)
        {
            m_SelfTeam.RemoveAt(0);
            m_EnemyTeam.RemoveAt(0);
            // Both sides lose a list together, so their counts stay equal; zero left means all
            // three rounds are done and the match is reported.
            if (m_SelfTeam.Count <= 0)
            {
                CombatResult.Add(false);
                SendArenaResultToServer();
            }
            else
            {
                CombatResult.Add(false);
                Singleton<AIMG>.Ins.EnableAI(false);
                // The field is cleared before the panel opens, and the panel's countdown later
                // calls OnStartNextCombat.
                ClearCombatField();
                UiFactory.Ins.ShowModalUI(UiPrefabName.ArenaCombatResultPanel, true, UIEffectType.None).GetComponent<ArenaCombatResultPanelLogic>().SetResult(false);
            }
        }
        else if (m_EnemyTeam[0].Count <= 0)
        {
            m_SelfTeam.RemoveAt(0);
            m_EnemyTeam.RemoveAt(0);
            if (m_EnemyTeam.Count <= 0)
            {
                CombatResult.Add(true);
                SendArenaResultToServer();
                
            }
            else
            {
                CombatResult.Add(true);
                Singleton<AIMG>.Ins.EnableAI(false);
                ClearCombatField();
                UiFactory.Ins.ShowModalUI(UiPrefabName.ArenaCombatResultPanel, true, UIEffectType.None).GetComponent<ArenaCombatResultPanelLogic>().SetResult(true);
            }
        }
    }

    //时间到了，直接算作失败
    public void ArenaTimeup()
    {
        // A timed-out round is removed from both sides just as a wipe would be.
        m_SelfTeam.RemoveAt(0);
        m_EnemyTeam.RemoveAt(0);
        CombatResult.Add(false);
        if (m_SelfTeam.Count <= 0)
        {
            SendArenaResultToServer();
        }
        else
        {
            Singleton<AIMG>.Ins.EnableAI(false);
            ClearCombatField();
            UiFactory.Ins.ShowModalUI(UiPrefabName.ArenaCombatResultPanel, true, UIEffectType.None).GetComponent<ArenaCombatResultPanelLogic>().SetResult(false);
        }
    }

    public void SendArenaResultToServer()
    {
        Singleton<AIMG>.Ins.EnableAI(false);
        Singleton<DataCenter>.Ins.m_PlayerData.IsAutoMode = false;
        // The handler is registered before the request goes out so the reply cannot arrive
        // unheard; OnSendArenaResult removes it again.
        EventMG.ProtocolEvent.AddFunc(NetProtocol.CP_PVPFIGHT_RESULT, OnSendArenaResult);
        FightResult_Request _request = new FightResult_Request();
        _request.chgeid = _challengeTargetUId;
        int _winCount = 0;
        for (int i = 0; i < CombatResult.Count; i++)
        {
            if (Singleton<ArenaMG>.Ins.CombatResult[i])
            {
                _winCount++;
            }
        }
        // Two wins decide the match: results [true,false,true] send result 1 and wincount 2, while
        // [false,true,false] send 0 and 1.
        if (_winCount >= 2)
        {
            _request.result = 1;
        }
        else
        {
            _request.result = 0;
        }
        _request.wincount = _winCount;
		BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_PVPFIGHT_RESULT, _request);
    }

    void OnSendArenaResult(object _EventData)
    {
        // Unregisters first, so the handler runs once per request.
        EventMG.ProtocolEvent.DelFunc(NetProtocol.CP_PVPFIGHT_RESULT, OnSendArenaResult);

        ushort _err = (ushort)EventData.First(_EventData);
        // On a nonzero error code the final panel is never opened.
        if (_err != 0)
        {
            DebugEx.Error("On send arena result server return error: " + _err);
            return;
        }
        byte[] _protobuffData = (byte[])EventData.Second(_EventData);
        // Without data, _ArenaAwardItems keeps the null set by ResetData.
        if (_protobuffData != null)
        {
            _ArenaAwardItems = ProtoBuf.SerializerFunc.Deserialize<ItemList_Response>(_protobuffData);
            foreach (ItemData_Response itemData in _ArenaAwardItems.list)
            {
                Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Items_Load_One_With_Srv, itemData);
            }
        }

        UiFactory.Ins.ShowModalUI(UiPrefabName.ArenaFinalResultPanel, false, UIEffectType.None);
    }

	void ClearCombatField()
	{
		_clearingField = true;
		// Sends a die event to every player and enemy actor that still has data and is not already
		// dead.
		foreach(int id in Singleton<DataCenter>.Ins.m_CombatData.m_PlayerActorIds)
		{
			if(!Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas.ContainsKey(id))
				continue;
			if(Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[id]._State.IsState(ActorStateType.Dead))
				continue;

            ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_Action_Die, id, 0, null);
		}
		foreach(int id in Singleton<DataCenter>.Ins.m_CombatData.otherActorIds)
		{
			if(!Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas.ContainsKey(id))
				continue;
			if(Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[id]._State.IsState(ActorStateType.Dead))
				continue;

            ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_Action_Die, id, 0, null);
		}
		// Emptying both id lists lets OnStartNextCombat fill them with the next round's actors
		// only.
		Singleton<DataCenter>.Ins.m_CombatData.m_PlayerActorIds.Clear();
		Singleton<DataCenter>.Ins.m_CombatData.otherActorIds.Clear();
		_clearingField = false;
	}

    public void OnStartNextCombat()
    {

        GameObject titleLabelObj = GameObject.Find("/UI Root (2D)/LevelInfoPanel(Clone)/AreanaLevel/ChallengeInfo/CombatCountLabel");
        // The label gets the number of finished rounds plus one, for example 2 after the first
        // round ends.
        titleLabelObj.GetComponent<UILabel>().text = string.Format(Localization.Localize("JueDouText_005"), CombatResult.Count + 1);

        int idx = 1;
        foreach (RoleData rd in m_SelfTeam[0])
        {
            Vector3 _StandPos = getStandPos(idx++);
            int HeroID = ClientLogic.Ins._actorLogic.CreateActor(rd.heroID, new CombatEventData(_StandPos, rd), ActorType.Major);
            Singleton<DataCenter>.Ins.m_CombatData.m_PlayerActorIds.Add(HeroID);
        }
        idx = 1;
        foreach (RoleData rd in m_EnemyTeam[0])
        {
            Vector3 _StandPos = getStandPos(idx++, true);

            // The 9000 offset keeps enemy ids matching the check in OnActorDie.
            int HeroID = rd.heroID+9000;
            ClientLogic.Ins._actorLogic.CreateActor(HeroID, new CombatEventData(_StandPos, rd), ActorType.Other_Player);
            Singleton<DataCenter>.Ins.m_CombatData.otherActorIds.Add(HeroID);
        }
        CombatSystem.Ins.BroadcastEvent(CombatEvent.UI_Refresh_Role_Controller);

        // The AI restarts and the round timer is reset only after every actor exists.
        Singleton<AIMG>.Ins.EnableAI(true);

        ResetArenaTimeCount();
    }


    public void ResetArenaTimeCount()
    {
        // int.Parse throws if the ArenaBattleTime setting is not a plain integer.
        Singleton<DataCenter>.Ins.m_CombatData.TimeCountDownInSec = int.Parse(Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("ArenaBattleTime").Value);
        IsStartUpdateLimitTime = true;
    }

    void ResetData()
    {
        m_SelfTeam.Clear();
        m_EnemyTeam.Clear();
        CombatResult.Clear();
        _ArenaAwardItems = null;
        IsStartUpdateLimitTime = false;
        _challengeTargetUId = 0;
    }

    Vector3 getStandPos(int idx,bool isMirror = false)
    {
        string cfgname = "StandPos"+idx;
        if (isMirror)
        {
            cfgname = "EnemyStandPos" + idx;
        }
        string standposstr = Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey(cfgname).Value;
        // Expects integers as "x,y,z": "120,-40,0" gives (120,-40,0). A part that does not parse
        // as an integer, such as "1.5", becomes 0, and fewer than three parts throws.
        string[] posarray = standposstr.Split(',');
        int x = 0;
        int y = 0;
        int z = 0;
         int.TryParse(posarray[0], out x);
         int.TryParse(posarray[1], out y);
         int.TryParse(posarray[2], out z);

         return new Vector3(x, y, z);
    }
}
