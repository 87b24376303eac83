/*
 * Applies a team reply to one of four client-side team records: normal, Yuanzheng, challenge or
 * arcade. The record is chosen by the type field of the request that was sent, not by the reply.
 * Each branch decodes a Team_Response, copies the four seat hero IDs into that team in the
 * role-system UI data, then runs the login controller's init step for that team. The normal branch
 * also drives the move into the main scene, or refreshes it, depending on the current game state.
 * Non-success codes leave all data untouched.
 */
using ProtoBuf;
using Cmd;
using Net;

public class CP_GET_TEAM_Handler : IBaseMsgHandler
{
  public void HandleMsg (ushort _usErrorcode,
        byte[]        _MsgBuffer,
        byte[]        _MsgSend = null)
  {
      if(_usErrorcode==(ushort)NetErrorCode.GS_SUCCESSED)
      {
          // A success code with no payload ends here, before the request bytes are read.
          if (_MsgBuffer == null)
          {
              return;
          }
		  // The request bytes kept with the call are what select the branch below.
		  GetTeam_Request resqusetDesObj = null;
          if(_MsgSend!=null)
          {
			  resqusetDesObj = _MsgSend.Deserialize<GetTeam_Request>();
          }
          if ((int)resqusetDesObj.type == (int)TeamType.TeamType_Normal)
          {
              Team_Response responseDesObj = _MsgBuffer.Deserialize<Team_Response>();
              // A zero first seat is treated as an empty team, so no seats or grids are written.
              // The Friend_Get_Challange_Team broadcast below still runs with the reply.
              if (responseDesObj.sit_1 != 0)
              {
                  Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mOutFightTeam.sit1_heroID = responseDesObj.sit_1;
                  Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mOutFightTeam.sit2_heroID = responseDesObj.sit_2;
                  Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mOutFightTeam.sit3_heroID = responseDesObj.sit_3;
                  Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mOutFightTeam.sit4_heroID = responseDesObj.sit_4;
                
                  // Seats are written first, then the reply's bar and idle values are handed to
                  // SystemMG to open the out-of-fight and role grids.
                  Singleton<SystemMG>.Ins.InitOpenOutFightGrid(responseDesObj.bar);
                  Singleton<SystemMG>.Ins.OpenRoleGrid(responseDesObj.idle);

                  // In the login, role or level state, the new seats feed hired-hero and
                  // out-fight-hero setup, followed by the switch to the main scene. In the menu
                  // state only the main scene's out-fight data is refreshed. Other states get no
                  // UI update.
                  if (Singleton<GameStateMG>.Ins.getCurrentGameState() == GameState.LOGIN_STATE || Singleton<GameStateMG>.Ins.getCurrentGameState() == GameState.ROLE_STATE || Singleton<GameStateMG>.Ins.getCurrentGameState() == GameState.LEVEL_STATE)
                  {
                      Singleton<GlobalMG>.Ins.m_LoginControl.HireHeroInit();
                      Singleton<GlobalMG>.Ins.m_LoginControl.OutFightHeroInit();
                      Singleton<GlobalMG>.Ins.m_LoginControl.GotoMainScene();
                      // Coming from the login or role state, online rewards and activity data are
                      // both flagged to load. Coming from a level, neither flag is set.
                      if (Singleton<GameStateMG>.Ins.getCurrentGameState() != GameState.LEVEL_STATE)
                      {
                          Singleton<DataCenter>.Ins.mGameLoginLogicData.needLoadOnlineReward = true;
                          Singleton<DataCenter>.Ins.mGameLoginLogicData.needLoadActivityData = true;
                      }
                      
                      // The waiting spinner is hidden only on this transition path.
                      MoreMessageSpin.Ins.Hide();
                  }
                  else if (Singleton<GameStateMG>.Ins.getCurrentGameState() == GameState.MENU_STATE)
                  {
                      Singleton<GlobalMG>.Ins.m_MainScene.UpdateOutFightHeroData();

                  }
              }
              // Sent for every normal-team reply, including those with an empty first seat.
              Singleton<NotificationMG>.Ins.Broadcast<object>(AllEvent.Friend_Get_Challange_Team, responseDesObj);
          }
          else if ((int)resqusetDesObj.type == (int)TeamType.TeamType_Yuanzheng)
          {
              // Unlike the other branches, the Yuanzheng seats are written even when sit_1 is
              // zero. The raw code and both buffers are then passed on in an EventData.
              Team_Response responseDesObj = _MsgBuffer.Deserialize<Team_Response>();
              Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mYuanzhengOutFightTeam.sit1_heroID = responseDesObj.sit_1;
              Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mYuanzhengOutFightTeam.sit2_heroID = responseDesObj.sit_2;
              Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mYuanzhengOutFightTeam.sit3_heroID = responseDesObj.sit_3;
              Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mYuanzhengOutFightTeam.sit4_heroID = responseDesObj.sit_4;
              Singleton<GlobalMG>.Ins.m_LoginControl.YuanzhengOutFightHeroInit();

              EventData yuanzhengData = new EventData(_usErrorcode, _MsgBuffer, _MsgSend);
              Singleton<NotificationMG>.Ins.Broadcast<object>(AllEvent.On_Get_Yuan_Zheng_Role_Info, yuanzhengData);
          }
          else if ((int)resqusetDesObj.type == (int)TeamType.TeamType_Challenge)
          {
              Team_Response responseDesObj = _MsgBuffer.Deserialize<Team_Response>();
              // Challenge and arcade teams are written only when sit_1 is nonzero. Only the
              // challenge branch broadcasts Load_Challenge_Team afterwards.
              if (responseDesObj.sit_1 != 0)
              {
                  Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mArenaOutFightTeam.sit1_heroID = responseDesObj.sit_1;
                  Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mArenaOutFightTeam.sit2_heroID = responseDesObj.sit_2;
                  Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mArenaOutFightTeam.sit3_heroID = responseDesObj.sit_3;
                  Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mArenaOutFightTeam.sit4_heroID = responseDesObj.sit_4;
                  Singleton<GlobalMG>.Ins.m_LoginControl.ArenaOutFightHeroInit();
                  Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Load_Challenge_Team);
              }
          }
          else if ((int)resqusetDesObj.type == (int)TeamType.TeamType_ARCADE)
          {
              Team_Response responseDesObj= _MsgBuffer.Deserialize<Team_Response>();
              if (responseDesObj.sit_1 != 0)
              {
                  Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mArcadeOutFightTeam.sit1_heroID = responseDesObj.sit_1;
                  Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mArcadeOutFightTeam.sit2_heroID = responseDesObj.sit_2;
                  Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mArcadeOutFightTeam.sit3_heroID = responseDesObj.sit_3;
                  Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mArcadeOutFightTeam.sit4_heroID = responseDesObj.sit_4;
                  Singleton<GlobalMG>.Ins.m_LoginControl.ArcadeOutFightHeroInit();
              }

          }          
      }
      else if (_usErrorcode == (ushort)NetErrorCode.GS_TEAM_DB_INVALID)
      {
      }
      else
      {
      }
  }

}
