/*
 * Writes a Team_Response reply into the four seat hero IDs of the Yuanzheng team. In the login,
 * role or level state it then initializes hired and out-fight heroes and moves to the main scene;
 * in the menu state it refreshes the main scene's out-fight data. A null buffer, a zero first seat
 * or any non-success code changes nothing.
 */
using ProtoBuf;
using Cmd;
using Net;


public class CP_GET_YUANZHENG_TEAM_Handler : IBaseMsgHandler
{
  public void HandleMsg (ushort _usErrorcode,
        byte[]        _MsgBuffer,
        byte[]        _MsgSend = null)
  {
      if(_usErrorcode==(ushort)NetErrorCode.GS_SUCCESSED)
      {
        if (_MsgBuffer == null)
        {
            return;
        }
        Team_Response responseDesObj = _MsgBuffer.Deserialize<Team_Response>();
        // A zero sit_1 is treated as an empty team, and the whole reply is skipped.
        if(responseDesObj.sit_1 != 0)
        {
            Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mYuanzhengOutFightTeam.sit1_heroID = responseDesObj.sit_1;
            Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mYuanzhengOutFightTeam.sit2_heroID = responseDesObj.sit_2;
            Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mYuanzhengOutFightTeam.sit3_heroID = responseDesObj.sit_3;
            Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mYuanzhengOutFightTeam.sit4_heroID = responseDesObj.sit_4;

            if (Singleton<GameStateMG>.Ins.getCurrentGameState() == GameState.LOGIN_STATE || Singleton<GameStateMG>.Ins.getCurrentGameState() == GameState.ROLE_STATE || Singleton<GameStateMG>.Ins.getCurrentGameState() == GameState.LEVEL_STATE)
            {
                Singleton<GlobalMG>.Ins.m_LoginControl.HireHeroInit();
                Singleton<GlobalMG>.Ins.m_LoginControl.OutFightHeroInit();
                Singleton<GlobalMG>.Ins.m_LoginControl.GotoMainScene();
                // Online-reward and activity loading are flagged only when the state is not
                // LEVEL_STATE.
                if (Singleton<GameStateMG>.Ins.getCurrentGameState() != GameState.LEVEL_STATE)
                {
                    Singleton<DataCenter>.Ins.mGameLoginLogicData.needLoadOnlineReward = true;
                    Singleton<DataCenter>.Ins.mGameLoginLogicData.needLoadActivityData = true;
                }
                
                MoreMessageSpin.Ins.Hide();
            }
            else if (Singleton<GameStateMG>.Ins.getCurrentGameState() == GameState.MENU_STATE)
            {
                Singleton<GlobalMG>.Ins.m_MainScene.UpdateOutFightHeroData();

            }
        }
        else
        {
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
