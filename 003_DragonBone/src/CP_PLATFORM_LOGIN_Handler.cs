/*
 * Handles the reply to a platform login. On a zero error code with a body, it stores the returned
 * uid in both the login data and the player data. It then asks the main server for its server
 * list, sending the client version, and records the login mode. A null body is ignored, and any
 * other error code is only logged.
 */
using UnityEngine;
using Net;

public class CP_PLATFORM_LOGIN_Handler : IBaseMsgHandler 
{

	public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
	{
		if (_usErrorcode == 0)
		{
            if (_MsgBuffer == null)
            {
                return;
            }

            Cmd.LoginAC_Response content = ProtoBuf.SerializerFunc.Deserialize<Cmd.LoginAC_Response>(_MsgBuffer);
            Singleton<DataCenter>.Ins.mGameLoginLogicData.loginInfo.u_id = content.uid;
            Singleton<DataCenter>.Ins.m_PlayerData.PlayerId = content.uid;
            Cmd.Balance_Request sendInfo = new Cmd.Balance_Request();
            // Saved prefs take priority over the built-in defaults. For example, a big version of
            // "1.4" with sub version 7 sends "1.4.7".
            string bigVersion = PlayerPrefs.GetString("Version", VersionNsLogic.s_BigVersion);
            int subversion = PlayerPrefs.GetInt("SubVersion", VersionNsLogic.s_subVersion);
            string version = bigVersion + "." + subversion.ToString();
            sendInfo.version = version;
            DebugEx.PDebug("send version" + sendInfo.version);
            BaseMonoMG<NetMG>.Ins.SendToMainSrv<Cmd.Balance_Request>(NetProtocol.CP_GET_SRVLIST, sendInfo);
            LoginDataMG.setValue("LoginMode", LoginMode.Facebook.ToString());
		}
		else
		{
            DebugEx.Info("Login failed in CP_PLATFORM_LOGIN_Handler errorcode :" + _usErrorcode);
		}
	}
}
