/*
 * Drives a two-step ranking load keyed by the request's isself flag and its one-based type. A
 * request with isself 2 stores the player's own entry, then always sends a follow-up with isself
 * 1. That reply stores the full list. When the list has at least three entries, it requests
 * equipment for the top three heroes; otherwise it signals failure.
 */
using UnityEngine;
using Net;
using ProtoBuf;

public class CP_LOAD_RANKING_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
		// The request is decoded before the error check because the failure path also branches on
		// isself.
		Cmd.AllRanking_Request _sendmsg = _MsgSend.Deserialize<Cmd.AllRanking_Request>();
        if (_usErrorcode == 0 && _MsgBuffer != null)
        {
            Cmd.AllRankingList _msg = _MsgBuffer.Deserialize<Cmd.AllRankingList>();
			// A type of 0 or less does nothing on success, not even a failure broadcast.
			if (_sendmsg.type > 0)
			{
				if (_sendmsg.isself == 1)
				{
					Singleton<DataCenter>.Ins.mRankingData.mRankList[_sendmsg.type - 1] = _msg.list;
					
					// With fewer than three entries the top-three request cannot be built, so the
					// load is reported as failed even though the list was stored.
					if (Singleton<DataCenter>.Ins.mRankingData.mRankList[_sendmsg.type - 1].Count >= 3)
					{
						Cmd.HeroIdx_Request temp1 = new Cmd.HeroIdx_Request();
						temp1.herotid = Singleton<DataCenter>.Ins.mRankingData.mRankList[_sendmsg.type - 1][0].herotid;
						temp1.uid = Singleton<DataCenter>.Ins.mRankingData.mRankList[_sendmsg.type - 1][0].uid;
						
						Cmd.HeroIdx_Request temp2 = new Cmd.HeroIdx_Request();
						temp2.herotid = Singleton<DataCenter>.Ins.mRankingData.mRankList[_sendmsg.type - 1][1].herotid;
						temp2.uid = Singleton<DataCenter>.Ins.mRankingData.mRankList[_sendmsg.type - 1][1].uid;
						
						Cmd.HeroIdx_Request temp3 = new Cmd.HeroIdx_Request();
						temp3.herotid = Singleton<DataCenter>.Ins.mRankingData.mRankList[_sendmsg.type - 1][2].herotid;
						temp3.uid = Singleton<DataCenter>.Ins.mRankingData.mRankList[_sendmsg.type - 1][2].uid;
						
						Cmd.HeroIdxList_Request _sendshit = new Cmd.HeroIdxList_Request();
						_sendshit.list.Add(temp1);
						_sendshit.list.Add(temp2);
						_sendshit.list.Add(temp3);
                        
						// The type travels with the hero request so that its reply is written to
						// the matching equipment slot.
						_sendshit.type = _sendmsg.type;
						BaseMonoMG<NetMG>.Ins.SendToMainSrv<Cmd.HeroIdxList_Request>(NetProtocol.CP_HEROS_ITEMS, _sendshit);
					}
					else
					{
						Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Ranking_Load_All_Fail);
					}
				}
				else if (_sendmsg.isself == 2)
				{
					// An empty own-rank list keeps any earlier entry for this type.
					if (_msg.list.Count > 0)
					{
						Singleton<DataCenter>.Ins.mRankingData.MyselfRankList[_sendmsg.type - 1] = _msg.list[0];
					}
		
                    Cmd.AllRanking_Request _send = new Cmd.AllRanking_Request();
					_send.type = _sendmsg.type;
					_send.isself = 1;
					BaseMonoMG<NetMG>.Ins.SendToMainSrv<Cmd.AllRanking_Request>(NetProtocol.CP_LOAD_RANKING, _send);
				}
			}
        }
        else
        {
            if (_sendmsg.isself == 1)
            {
                Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Ranking_Load_All_Fail);
            }
            else if (_sendmsg.isself == 2) 
            {
                Cmd.AllRanking_Request _send = new Cmd.AllRanking_Request();
                _send.type = _sendmsg.type;
                _send.isself = 1;
                BaseMonoMG<NetMG>.Ins.SendToMainSrv<Cmd.AllRanking_Request>(NetProtocol.CP_LOAD_RANKING, _send);
            }
            else {
                Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Ranking_Load_All_Fail);
            }
        }
    }
}
