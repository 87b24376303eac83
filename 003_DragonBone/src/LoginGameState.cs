/*
 * Loads the login scene, hides the loading indicators, prepares texture atlases and UI prefab
 * paths, and shows the start panel, then chooses how to log in. Afterwards it shows the
 * announcement panel and reads saved settings; OutState only waits one frame.
 */
using UnityEngine;
using System.Collections;
using Cmd;
using Net;

public class LoginGameState : iGameState
{
	public LoginGameState()
	{
		
	}
	
	public override IEnumerator InState(object addtionalInfo = null)
	{
		AsyncOperation async = Application.LoadLevelAsync("SC_Login");
		yield return async;

		LoadingPanelScript.Stop();
		MoreMessageSpin.Ins.Hide();
		yield return null;
		Singleton<TextureAtlasMG>.Ins.initializeSingleton();
		UiFactory.Ins.InitPrefabPath();
		UiFactory.Ins.ShowModalUI(UiPrefabName.StartGamePanel, false);
		LoadingSpin.Ins.SetMode(NetBusyMsgStyle.Hide);
		// From the saved info, Facebook mode starts the platform login and an empty saved user
		// name opens the first-login panel. A name equal to the device ID sends a visitor login
		// with that ID, and any other name uses account login.
		if( LoginMG.isNeedLoginUi)
		{
			LoginMG.ReadSaveInfo();
			if (LoginDataMG.getValue("LoginMode") == LoginMode.Facebook.ToString())
			{
				PlatformMG.Ins.StartCoroutine("LoginToPlatform",LoginMode.Facebook);
			}

			else if (string.Equals(LoginDataMG.getValue("usename"), string.Empty))
			{
				UiFactory.Ins.ShowUI(UiPrefabName.FirstLoginPanel, false, true);
			}
			else if (string.Equals(LoginDataMG.getValue("usename"), LoginMG.GetDeviceID()))
			{
				LoginVisitor_Request request = new LoginVisitor_Request();
				request.deviceid = LoginMG.GetDeviceID();
				BaseMonoMG<NetMG>.Ins.SendToMainSrv<LoginVisitor_Request>(NetProtocol.CP_LOGIN_VISITOR, request);
			}
			else
			{
				Singleton<GlobalMG>.Ins.m_LoginControl.AccountLogin();
			}
		}
		else if (PlatformMG.Ins.GetIfAutoLoginSdk())
		{
			MoreMessageSpin.Ins.Show();

		}
		UiFactory.Ins.ShowUI(UiPrefabName.AnnouncementPanel, false, false);

        // 读取默认设置
        Singleton<GlobalMG>.Ins.m_SetController.ReadSetSaveInfo();
		yield return null;
	}
	
	public override IEnumerator OutState()
	{
		yield return null;
	}
}
