/*
 * After a team change succeeds, asks the server for the player's team again, so the CP_GET_TEAM
 * reply refreshes the local copy.
 */
using ProtoBuf;
using Cmd;
using Net;


public class CP_SET_TEAM_Handler : IBaseMsgHandler
{
  public void HandleMsg (ushort _usErrorcode,
        byte[]        _MsgBuffer,
        byte[]        _MsgSend = null)
  {
      if(_usErrorcode==(ushort)NetErrorCode.GS_SUCCESSED)
      {
          GetTeam_Request req = new GetTeam_Request();
          req.uid = Singleton<DataCenter>.Ins.m_PlayerData.PlayerId;
          // The type is picked by priority: Yuanzheng, then challenge, then arcade, otherwise
          // normal. The reply handler reads this type back from the sent request to pick which
          // team to fill.
          if (Singleton<DataCenter>.Ins.m_YuanzhengData.isInYuanzheng)
          {
              req.type = TeamType.TeamType_Yuanzheng;
          }
          else if (Singleton<DataCenter>.Ins.m_ChallengeData.isInChallenge)
          {
              req.type = TeamType.TeamType_Challenge;
          }
          else if (Singleton<ArcadeMG>.Ins.m_ArcadeData.isInArcade)
          {
              req.type = TeamType.TeamType_ARCADE;
          }
          else
          {
              req.type = TeamType.TeamType_Normal;
          }
          BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_GET_TEAM, req);
      }
  }

}
