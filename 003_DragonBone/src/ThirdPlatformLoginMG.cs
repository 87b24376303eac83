/*
 * Logs in through a third-party platform, where the platform type names an IP config entry. That
 * entry gives the platform id and the login and chat server addresses. Login_ThirdPlatform stores
 * the platform user name and session, loads the entry and connects to the main server. On the
 * EndConnect net event it sends the platform login request. The address and URL getters answer for
 * the last entry loaded.
 */
using Net;
using UnityEngine;

public class ThirdPlatformLoginMG : IThirdPlatformLoginController
{
    private LoginInfo mLogininfo = null;
    private LogicSrvInfo loginsrv;
    private LogicSrvInfo Chatsrv;
    private string configkey;

    private IPConfigConfig CurrentConfig = null;

    /// <summary>
    /// Platform id sent with the login; it stays "origin" until a config entry is loaded.
    /// </summary>
    private string currentPid = "origin";

    public ThirdPlatformLoginMG()
    {

    }

    public static ThirdPlatformLoginMG Initialize()
    {
        ThirdPlatformLoginMG script = new ThirdPlatformLoginMG();
        return script;
    }

    public string GetPlatformType()
    {
        return configkey;
    }

    // server address init
    private void AccountSrvAdressInit()
    {
        // An unknown key is logged and leaves the config, pid and server addresses from any
        // earlier load unchanged.
        if (!Singleton<ConfigMG>.Ins.m_IPConfigTable.GetConfig().ContainsKey(configkey))
        {
            DebugEx.Error("m_IPConfigTable Key not exeist" + configkey);
            return;
        }

        CurrentConfig = Singleton<ConfigMG>.Ins.m_IPConfigTable.GetConfigByKey(configkey);
        currentPid = CurrentConfig.PID; 

        loginsrv = new LogicSrvInfo();
        loginsrv.logicServIP = CurrentConfig.IPAddressLogin;
        loginsrv.logicServPort = CurrentConfig.PlatformPortLogin;


        Chatsrv = new LogicSrvInfo();
        Chatsrv.logicServIP = CurrentConfig.IPAddressChat;
        Chatsrv.logicServPort = CurrentConfig.PlatformPortChat;
    }

    private void LoginAccountSrv()
    {
        // The listener is added before StartConnect so it is in place when EndConnect fires, and
        // ListenConnect removes it after one use.
        EventMG.NetEvent.AddFunc(NetEventType.EndConnect, ListenConnect);
        BaseMonoMG<NetMG>.Ins.StartConnect(loginsrv.logicServIP, loginsrv.logicServPort, ServerID.MainSrv);
    }

    #region Connect MainSrv
    private void ListenConnect(object _Obj)
    {
        AccountLogin();
        EventMG.NetEvent.DelFunc(NetEventType.EndConnect, ListenConnect);
    }
    #endregion

    private void AccountLogin()
    {
        // Nothing is sent when the login data holds no login info.
        mLogininfo = Singleton<DataCenter>.Ins.mGameLoginLogicData.loginInfo;
        if (mLogininfo != null)
        {
            Cmd.LoginPlatform info = new Cmd.LoginPlatform();
            info.formid = currentPid.ToString();
            info.fromuid = mLogininfo.useName;
            info.session = mLogininfo.session;
            info.deviceid = LoginMG.GetDeviceID();
            BaseMonoMG<NetMG>.Ins.SendToMainSrv<Cmd.LoginPlatform>(NetProtocol.CP_PLATFORM_LOGIN, info);
        }
    }

    public void Login_ThirdPlatform(string platformType, object data)
    {
        configkey = platformType;
        if (data != null)
        {
            // data must be an EventData whose first and second objects are the user name and
            // session strings, or the casts throw.
            EventData datainfo = (EventData)data;
            Singleton<DataCenter>.Ins.mGameLoginLogicData.loginInfo.useName = (string)datainfo.m_FirstObject;
            Singleton<DataCenter>.Ins.mGameLoginLogicData.loginInfo.session = (string)datainfo.m_SecondObject;
        }

        AccountSrvAdressInit();
        LoginAccountSrv();
    }

    public void SetPidAndSrvAdressInit(string platformType)
    {
        configkey = platformType;
        AccountSrvAdressInit();
    }

    /// <summary>
    /// Reconnects to the loaded login server without adding the EndConnect listener, so this path
    /// sends no platform login.
    /// </summary>
    public void ConnectNet()
    {
        BaseMonoMG<NetMG>.Ins.StartConnect(loginsrv.logicServIP, loginsrv.logicServPort, ServerID.MainSrv);
    }

    public void Logout()
    {
        SetPanelLogic.Logout(2);
    }

    public string GetCurrentPid()
    {
        return currentPid;
    }

    public LogicSrvInfo GetCurrentPidLoginSrv()
    {
        return loginsrv;
    }

    public LogicSrvInfo GetCurrentPidChatSrv()
    {
        return Chatsrv;
    }

    public string GetUrlByStringType(StringType type)
    {
        // Returns an empty string when no config entry has been loaded or the type is not one of
        // the three listed.
        string path = string.Empty;
        if (CurrentConfig != null)
        {
            switch (type)
            {
                case StringType.ResUpdateURL:
                    path = CurrentConfig.ResUpdateURL;
                    break;

                case StringType.NewVersionURL:
                    path = CurrentConfig.NewVersionURL;
                    break;

                case StringType.NoticeURL:
                    path = CurrentConfig.NoticeURL;
                    break;
            }
        }
        return path;
    }
}
