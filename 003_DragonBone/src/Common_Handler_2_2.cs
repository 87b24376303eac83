/*
 * Drives the steps from the server list to the game scene, one server reply at a time. The server
 * list reply stores srvList, closes the login panels and broadcasts the current server id. The
 * ready-login reply stores the ticket and the logic server's host and port, starts the logic
 * server login, and reports account details through DataEyeMG and MATSdkGM. After that each
 * success sends the next request: a logic server login sends CP_GET_ROLE, and a role reply or a
 * created role sends CP_GET_HEROS. The hero reply then chooses between the first level and the
 * main scene. Several failure paths show an alert given a callback that calls
 * SetPanelLogic.Logout.
 */
using System;
using ProtoBuf;
using Cmd;
using UnityEngine;
public class CP_GET_SRVLIST_Handler : IBaseMsgHandler
{
    #region IUiMsgHandler implementations
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        // A code of 0 with a null buffer also falls to the else branch, so it shows the same alert
        // and logs error code 0.
        if (_usErrorcode == 0 && _MsgBuffer != null)
        {
            Balance_Reponse _response = SerializerFunc.Deserialize<Balance_Reponse>(_MsgBuffer);
            try
            {
                // srvList is stored only when mGameLoginLogicData exists; the panel cleanup below
                // runs either way.
                if (Singleton<DataCenter>.Ins.mGameLoginLogicData != null)
                {
                    Singleton<DataCenter>.Ins.mGameLoginLogicData.srvList = _response.list;
                }
                
                UiFactory.Ins.UnshowUI(Singleton<GlobalMG>.Ins.m_LoginControl.regPanel);
                UiFactory.Ins.UnshowUI(Singleton<GlobalMG>.Ins.m_LoginControl.loginPanel);
                UiFactory.Ins.UnshowUI(Singleton<GlobalMG>.Ins.m_LoginControl.mainLoginPanel);
                
                
                // GameObject.Find returns only active objects, so a cloned panel that is inactive
                // is not found and is left in place.
                if(GameObject.Find("AccountLoginPanel(Clone)") != null)
                {
                    UnityEngine.Object.Destroy(GameObject.Find("AccountLoginPanel(Clone)"));
                }
                
                if(GameObject.Find("FirstLoginPanel(Clone)") != null)
                {
                    UnityEngine.Object.Destroy(GameObject.Find("FirstLoginPanel(Clone)"));
                }
                
                if(GameObject.Find("BindingPanel(Clone)") != null)
                {
                    UnityEngine.Object.Destroy(GameObject.Find("BindingPanel(Clone)"));
                }
                
                if(GameObject.Find("VisitorLoginPanel(Clone)") != null)
                {
                    UnityEngine.Object.Destroy(GameObject.Find("VisitorLoginPanel(Clone)"));
                }
                
                int _currentid = StartGamePanelLogic.GetCurrentSrvId();
                
                Singleton<NotificationMG>.Ins.Broadcast<int>(AllEvent.Refresh_CurrentSrv, _currentid);
                
                DataEyeMG.DCEventOnEventBeforeLogin(AllDataEyeEent.BEGIN_LOGIN_EVENT_GET_SRVLIST_FINISH, null, 0L);
                
            }
            catch (Exception _e)
            {
                // Only the message is logged, and every step after the one that threw is skipped.
                DebugEx.Error("Exception when create SrvSelectPanel", _e.Message);
            }
        }
        else
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopNormal, MsgAlertType.kMsgSecondAlert, new CombatEventData(210000120),ReturnLoginPanel);
            DebugEx.Error(" CP_GET_SRVLIST error" + _usErrorcode);
        }
    }

    void ReturnLoginPanel()
    {
        SetPanelLogic.Logout();
    }
    #endregion
}

public class CP_READY_LOGIN_Handler : IBaseMsgHandler
{

    #region IUiMsgHandler implementations
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode == 0)
        {
            if (_MsgBuffer == null)
                return;

			LoginP_Reponse _response = SerializerFunc.Deserialize<LoginP_Reponse>(_MsgBuffer);
            
            // Ticket, host and port are stored before LogicSrvLogin is called, so they are already
            // in mGameLoginLogicData when it runs.
            Singleton<DataCenter>.Ins.mGameLoginLogicData.loginInfo.ticket = _response.ticket;
            Singleton<DataCenter>.Ins.mGameLoginLogicData.logicSrvInfo.logicServIP = _response.host;
            Singleton<DataCenter>.Ins.mGameLoginLogicData.logicSrvInfo.logicServPort = _response.port;
            
            
            Singleton<GlobalMG>.Ins.m_LoginControl.LogicSrvLogin();
            
            // logicServId is not set by this reply; it holds whatever was stored there earlier.
            DataEyeMG.DCAccountLogin(Singleton<DataCenter>.Ins.mGameLoginLogicData.loginInfo.u_id.ToString(), Singleton<DataCenter>.Ins.mGameLoginLogicData.logicSrvInfo.logicServId.ToString());
            // The cast requires m_IThirdPlatformLoginMG to be a ThirdPlatformLoginMG. Enum.Parse
            // throws if GetPlatformType returns a name that DCAccountType does not define. Neither
            // exception is caught here, so the MATSdkGM calls below would not run.
            DataEyeMG.DCAccountSetAccountType((DCAccountType)System.Enum.Parse(typeof (DCAccountType),((ThirdPlatformLoginMG)Singleton<GlobalMG>.Ins.m_IThirdPlatformLoginMG).GetPlatformType()));
            
            
            DebugEx.Info("send player info to MAT");
            MATSdkGM.SetUserId(Singleton<DataCenter>.Ins.m_PlayerData.PlayerId.ToString());
            // The Facebook user id is passed only when the stored LoginMode equals
            // LoginMode.Facebook; otherwise an empty string is set.
            if(LoginDataMG.getValue("LoginMode")==LoginMode.Facebook.ToString())
            {
                MATSdkGM.SetFacebookUserId(FB.UserId);
            }
            else
            {
                MATSdkGM.SetFacebookUserId(string.Empty);
            }
            
        }
        else if (_usErrorcode == 201)
        {
            // Code 201 shows an alert and then logs out; any other non-zero code is only logged.
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopNormal, MsgAlertType.kMsgSecondAlert, new CombatEventData(210000120),ReturnLoginPanel);
        }
        else
        {
            DebugEx.Error("CP_READY_LOGIN return error" + _usErrorcode);
        }
    }
    
    void ReturnLoginPanel()
    {
        SetPanelLogic.Logout();
    }
    #endregion
}

public class CP_LOGIN_SRV_Handler : IBaseMsgHandler
{
	#region IUiMsgHandler implementations
	public void HandleMsg (ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
	{
		// Any non-zero code falls through with no alert and no further request.
		if(_usErrorcode == 0)
		{
			// The time offset is set only when a reply is present, but CP_GET_ROLE is requested on
			// every success.
			if(_MsgBuffer!=null)
			{
				Login_Response _response = SerializerFunc.Deserialize<Login_Response>(_MsgBuffer);
				if( _response != null)
				{
					// tz_minuteswest is multiplied by 60, so 480 becomes 28800.
					TimeMG.Instance().SetServerTimeDValue(_response.tz_minuteswest*60);
				}
			}
			
			
			BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_GET_ROLE, null);
			
			
		}
		
    }
    #endregion
}

public class CP_GET_ROLE_Handler : IBaseMsgHandler
{
    #region IUiMsgHandler implementations
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode == 0)
        {
            if (_MsgBuffer == null)
                return;
            
            Cmd.Role_Reponse _response = SerializerFunc.Deserialize<Cmd.Role_Reponse>(_MsgBuffer);
            // InitRoleReponse receives the whole reply; first_recharge and login_reward are then
            // handled separately.
            Singleton<DataCenter>.Ins.InitRoleReponse(_response);
            
            // first_recharge may be absent; charge info is set only when it is present.
            if(_response.first_recharge!=null)
            {
				Singleton<GlobalMG>.Ins.m_ChargeController.setChargeFirstInfo(_response.first_recharge.recharge_list);
            }
            
			try{
				
				Singleton<RunningDaysLoginData>.Ins.OnReciveLoginRewardData(_response.login_reward);
			}catch(Exception e){
				//防止传输空数据时客户端崩溃
				
				DebugEx.Info("error "+e);
			}
			
            // Sent even if the login reward step threw, because that exception is caught above.
            BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_GET_HEROS, null);
        }
        else
        {
            // Any non-zero code hides the spinner, removes the server selection panel and plays
            // the CG instead of showing an alert.
            MoreMessageSpin.Ins.Hide();
            Singleton<GlobalMG>.Ins.m_LoginControl.DestroySrvSelectPanel();
            Singleton<GlobalMG>.Ins.m_LoginControl.PlayCG();
        }
    }
    #endregion
}


public class CP_CREATE_ROLE_Handler : IBaseMsgHandler
{
    #region IUiMsgHandler implementations
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode == 0)
        {
            
            if (_MsgBuffer == null)
                return;
            Cmd.Role_Reponse _response = SerializerFunc.Deserialize<Cmd.Role_Reponse>(_MsgBuffer);
            Singleton<DataCenter>.Ins.InitRoleReponse(_response);
			// Set only on this path. CP_GET_HEROS_Handler reads it and sends a newly created role
			// straight to the first level.
			Singleton<DataCenter>.Ins.mGameLoginLogicData.IsFirstCreateHero = true;
            
            if(_response.first_recharge!=null)
            {
				Singleton<GlobalMG>.Ins.m_ChargeController.setChargeFirstInfo(_response.first_recharge.recharge_list);
            }
            
			try{
				
				Singleton<RunningDaysLoginData>.Ins.OnReciveLoginRewardData(_response.login_reward);
			}catch(Exception e){
				//防止传输空数据时客户端崩溃
				
				DebugEx.Info("error "+e);
			}
			
            BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_GET_HEROS, null);
            

        }
        else if(_usErrorcode == 1053)
        {
            // Codes 1053 and 1055 show different alerts. Every failure path hides the spinner, and
            // only the last branch also logs the code.
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopNormal, MsgAlertType.kMsgSecondAlert, new CombatEventData(210000027));
            MoreMessageSpin.Ins.Hide();
        }
        else if(_usErrorcode == 1055)
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopNormal, MsgAlertType.kMsgSecondAlert, new CombatEventData(210000028));
            MoreMessageSpin.Ins.Hide();
        }
        else
        {
            MoreMessageSpin.Ins.Hide();
            DebugEx.Error("CP_CREATE_ROLE return error" + _usErrorcode);
        }
        
    }
    #endregion
}

public class CP_GET_HEROS_Handler : IBaseMsgHandler
{
    #region IUiMsgHandler implementations
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode == 0)
        {
            if (_MsgBuffer == null)
                return;
            DebugEx.PDebug("CP_GET_HEROS success logic");
            // Platform info is committed before the hero list is read, so it runs for every
            // success that has a buffer.
            PlatformMG.Ins.CommitGameInfoToPlatform();
            DebugEx.PDebug("CommitGameInfoToPlatform");
            HeroList_Response _uidlist = SerializerFunc.Deserialize<HeroList_Response>(_MsgBuffer);
            
            // An empty hero list leaves the previously stored mAllheroList in place.
            if (_uidlist.list.Count > 0)
            {
                Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mAllheroList = _uidlist;
            }
            
            DebugEx.PDebug("IsFirstCreateHero:"+Singleton<DataCenter>.Ins.mGameLoginLogicData.IsFirstCreateHero);
            // This handler never resets the flag, so the first-level route is taken whenever the
            // flag is true.
            if(Singleton<DataCenter>.Ins.mGameLoginLogicData.IsFirstCreateHero)
            {
				MoreMessageSpin.Ins.Hide ();
				DebugEx.PDebug("CreateRoleSuccessAward:");
                DebugEx.PDebug("CreateRoleSuccessAward finish");
                LoginMG.PlayFirstLevel();
                return;
            }

			// m_LastNewbies routes the rest. A value of 0 plays the first level and returns. A
			// value of 1 is reset to 0 and, like any other value, continues to the main scene; for
			// example, 1 becomes 0 and then GetTeamFromSrvReadyToMainScene runs.
			int _lineMark = Singleton<DataCenter>.Ins.m_PlayerData.m_LastNewbies;
			DebugEx.PDebug("LastNewbies:"+_lineMark);
			switch(_lineMark)
			{
			case 0:
                LoginMG.PlayFirstLevel();
                DebugEx.PDebug("PlayFirstLevel");
                return;
			case 1:
                Singleton<DataCenter>.Ins.m_PlayerData.m_LastNewbies = 0;
                break;
			default:
				break;
			}
            DebugEx.PDebug("GetTeamFromSrvReadyToMainScene");
			Singleton<GlobalMG>.Ins.m_LoginControl.GetTeamFromSrvReadyToMainScene();
            DebugEx.PDebug("GetTeamFromSrvReadyToMainScene finished");
        }
        else
        {
            DebugEx.PDebug("CP_GET_HEROS" + _usErrorcode);
            MoreMessageSpin.Ins.Hide();
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopNormal, MsgAlertType.kMsgSecondAlert, new CombatEventData(210000120),ReturnLoginPanel);
        }
    }

    private void ReturnLoginPanel()
    {
        SetPanelLogic.Logout();
    }
    #endregion
}
