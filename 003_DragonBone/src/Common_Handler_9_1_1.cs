/*
 * Keeps the lobby's role tables in step with server messages. On entering the lobby, each listed
 * uid is given a RoleData entry. A role that enters gets a RoleData, a combat ActorData and a
 * place in tempids. A role that exits triggers an Actor_Destroy event to the client logic and is
 * removed from both tables. New entries always take the RoleData stored under key 1 of
 * m_RoleDatas.
 */
using System.Collections.Generic;
using ProtoBuf;
using Cmd;
using UnityEngine;

public class CP_ENTER_LOBBY_Handler : IBaseMsgHandler
{
    #region IUiMsgHandler implementations
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode != 0)
        {
            return;
        }

        // Keys 0, 1 and 3 are filled before the reply is read; key 2, the uid array, is added only
        // when a buffer is present.
        Dictionary<int, object> _lobbbyinfo = new Dictionary<int, object>();
        _lobbbyinfo.Add(0, Singleton<ConfigMG>.Ins.m_LevelTable.GetConfigByKey(100001));
        int[] _scentename = new int[1];
        _lobbbyinfo.Add(1, _scentename);
        string _content = Singleton<InputOutputMG>.Ins.LoadText("Level/LevelLobby");
        _lobbbyinfo.Add(3, _content);

        if (_MsgBuffer != null)
        {
            LobbyRole_Reponse _response = SerializerFunc.Deserialize<LobbyRole_Reponse>(_MsgBuffer);
            int[] _uids = new int[_response.list.Count];
            for (int i = 0; i < _response.list.Count; i++)
            {
                // The indexer throws KeyNotFoundException if key 1 is absent, so that entry must
                // exist before any lobby list arrives.
                RoleData _lastdata = Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[1];
                // A uid that is already present keeps its existing RoleData.
                if (!Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas.ContainsKey(_response.list[i].uid))
                {
                    Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas.Add(_response.list[i].uid, _lastdata);
                }
                _uids[i] = _response.list[i].uid;
            }
            _lobbbyinfo.Add(2, _uids);
        }
    }
    #endregion
}


public class CP_ROLE_ENTER_BC_Handler : IBaseMsgHandler
{
    #region IUiMsgHandler implementations
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode != 0)
        {
            return;
        }
        GameRole_Reponse _enter = SerializerFunc.Deserialize<GameRole_Reponse>(_MsgBuffer);

        // Key 1 is read before the duplicate check, so it must exist even for a uid that is
        // already present.
        RoleData _lastdata = Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[1];
        // A uid already in m_RoleDatas returns early, so no second ActorData or tempids entry is
        // added.
        if (Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas.ContainsKey(_enter.uid))
        {
            return;
        }
        Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas.Add(_enter.uid, _lastdata);

        ActorData _actorData = new ActorData(_lastdata);
        Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas.Add(_enter.uid, _actorData);
        Singleton<DataCenter>.Ins.m_CombatData.tempids.Add(_enter.uid);

        Vector3 _pos = new Vector3(_enter.x, _enter.y, 0);
        ActorUtility.AdjustZValue(ref _pos, 0);
    }

    #endregion
}

public class CP_ROLE_EXIT_BC_Handler : IBaseMsgHandler
{
    #region IUiMsgHandler implementations
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode != 0)
            return;

        LobbyUid_Reponse response = SerializerFunc.Deserialize<LobbyUid_Reponse>(_MsgBuffer);
        int uid = response.uid;

        // Actor_Destroy is sent before the uid's entries are removed. Remove on an absent uid
        // returns false, so an exit for an unknown uid does not throw here.
        ClientLogic.Ins.SendEventToLogic(CombatEvent.Actor_Destroy, response.uid, 0, null);

        Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas.Remove(uid);
        Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas.Remove(uid);
    }
    #endregion
}
