/*
 * Handles the account replies that lead into server selection. Each successful login path stores
 * the uid in both mGameLoginLogicData.loginInfo.u_id and m_PlayerData.PlayerId. It then sends a
 * Balance_Request carrying the client version to CP_GET_SRVLIST and records a LoginMode through
 * LoginDataMG. Visitor login and binding read the credentials back from _MsgSend, the serialized
 * request that was sent, rather than from the reply. A success on CP_REGISTER_AC instead starts
 * m_LoginControl.AccountLogin. Failures surface as pop-up alerts built from fixed CombatEventData
 * ids.
 */
using System;
using System.Text;
using ProtoBuf;
using Cmd;
using UnityEngine;


public class CP_REGISTER_AC_Handler : IBaseMsgHandler
{
    #region IUiMsgHandler implementations
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        // Only codes 0, 1002 and 1004 are acted on; any other error code is ignored without an
        // alert.
        if (_usErrorcode == 0)
        {
            // No reply buffer is read on success; the account login is started directly.
            Singleton<GlobalMG>.Ins.m_LoginControl.AccountLogin();
        }
        else if (_usErrorcode == 1002)
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopNormal, MsgAlertType.kMsgSecondAlert, new CombatEventData(210000004));
        }
        else if (_usErrorcode == 1004)
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopNormal, MsgAlertType.kMsgSecondAlert, new CombatEventData(210000026));
        }
    }
    #endregion

    void clearUseNameAndPassword()
    {
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Reg_Fail);
    }
}

public class CP_LOGIN_VISITOR_Handler : IBaseMsgHandler
{
    #region IUiMsgHandler implementations
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode == 0)
        {
            if (_MsgBuffer == null)
                return;
            // A success with a null reply returns before anything is stored or sent.
            LoginAC_Response _response = SerializerFunc.Deserialize<LoginAC_Response>(_MsgBuffer);
            
            // _MsgSend must hold the serialized LoginVisitor_Request; its deviceid becomes the
            // saved user name.
            LoginVisitor_Request _loginvisitor = SerializerFunc.Deserialize<LoginVisitor_Request>(_MsgSend);
            Singleton<DataCenter>.Ins.mGameLoginLogicData.loginInfo.useName = _loginvisitor.deviceid;
            Singleton<GlobalMG>.Ins.m_LoginControl.SaveUseName();
            Singleton<DataCenter>.Ins.mGameLoginLogicData.loginInfo.u_id = _response.uid;
            Singleton<DataCenter>.Ins.m_PlayerData.PlayerId = _response.uid;
            Balance_Request request = new Balance_Request();
            // Built from PlayerPrefs: Version "1.4" and SubVersion 7 give "1.4.7". Missing keys
            // fall back to s_BigVersion and s_subVersion.
            string _versionString = PlayerPrefs.GetString("Version",VersionNsLogic.s_BigVersion) + "." + PlayerPrefs.GetInt("SubVersion",VersionNsLogic.s_subVersion).ToString();
            request.version = _versionString;
            
            BaseMonoMG<NetMG>.Ins.SendToMainSrv<Balance_Request>(Net.NetProtocol.CP_GET_SRVLIST, request);
            // Marks the session as a visitor login; CP_READY_LOGIN_Handler later compares the
            // stored LoginMode against Facebook.
            LoginDataMG.setValue("LoginMode",LoginMode.Visitor.ToString());
        }
        
    }
    #endregion
}

public class CP_BINDING_VISITOR_Handler : IBaseMsgHandler
{

    #region IUiMsgHandler implementations
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode == 0)
        {
            if (_MsgBuffer == null)
                return;
            LoginAC_Response _response = SerializerFunc.Deserialize<LoginAC_Response>(_MsgBuffer);
            // Username and password are taken from the sent BindingVisitor_Request and saved
            // together, after which the session is recorded as LoginMode.Game.
            Cmd.BindingVisitor_Request _loginvisitor = SerializerFunc.Deserialize<Cmd.BindingVisitor_Request>(_MsgSend);
            
            Singleton<DataCenter>.Ins.mGameLoginLogicData.loginInfo.useName = _loginvisitor.username;
            Singleton<DataCenter>.Ins.mGameLoginLogicData.loginInfo.password = _loginvisitor.password;
            Singleton<GlobalMG>.Ins.m_LoginControl.SaveUseNameAndPassword();
            Singleton<DataCenter>.Ins.mGameLoginLogicData.loginInfo.u_id = _response.uid;
            Singleton<DataCenter>.Ins.m_PlayerData.PlayerId = _response.uid;
            Balance_Request request = new Balance_Request();
            string _versionString = PlayerPrefs.GetString("Version",VersionNsLogic.s_BigVersion) + "." + PlayerPrefs.GetInt("SubVersion",VersionNsLogic.s_subVersion).ToString();
            request.version = _versionString;
            
            BaseMonoMG<NetMG>.Ins.SendToMainSrv<Balance_Request>(Net.NetProtocol.CP_GET_SRVLIST, request);
            LoginDataMG.setValue("LoginMode",LoginMode.Game.ToString());
        }
        else if(_usErrorcode==1002)
        {
            // Uses the same two alert ids that the registration handler uses for codes 1002 and
            // 1004.
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopNormal, MsgAlertType.kMsgSecondAlert, new CombatEventData(210000004));
        }
        else if(_usErrorcode==1004)
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopNormal, MsgAlertType.kMsgSecondAlert, new CombatEventData(210000026));
        }
        
    }
    #endregion
}

public class CP_LOGIN_AC_Handler : IBaseMsgHandler
{
    #region IUiMsgHandler implementations
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode == 0)
        {
            // Credentials are saved before the buffer check. A success with a null buffer
            // therefore still saves them, but stops before the uid is stored or CP_GET_SRVLIST is
            // requested.
            Singleton<GlobalMG>.Ins.m_LoginControl.SaveUseNameAndPassword();
            if (_MsgBuffer == null)
                return;
            LoginAC_Response _response = SerializerFunc.Deserialize<LoginAC_Response>(_MsgBuffer);
            Singleton<DataCenter>.Ins.mGameLoginLogicData.loginInfo.u_id = _response.uid;
            Singleton<DataCenter>.Ins.m_PlayerData.PlayerId = _response.uid;
            Balance_Request request = new Balance_Request();
            string _versionString = PlayerPrefs.GetString("Version",VersionNsLogic.s_BigVersion) + "." + PlayerPrefs.GetInt("SubVersion",VersionNsLogic.s_subVersion).ToString();
            request.version = _versionString;
            
            BaseMonoMG<NetMG>.Ins.SendToMainSrv<Balance_Request>(Net.NetProtocol.CP_GET_SRVLIST, request);
            LoginDataMG.setValue("LoginMode",LoginMode.Game.ToString());
            
        }
        else
        {
            // Every non-zero code lands here: the spinner is hidden and the alert is given
            // clearPassword, which broadcasts Login_LoginSrv_Fail.
            MoreMessageSpin.Ins.Hide();
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopNormal, MsgAlertType.kMsgSecondAlert, new CombatEventData(210000001),clearPassword);
        }
    }

    void clearPassword()
    {
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Login_LoginSrv_Fail);
    }
    #endregion
}
