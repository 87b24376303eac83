/*
 * Platform adapter whose init passes the platform string to the global third-party login manager
 * and whose login subscribes a one-shot EndConnect handler before starting the connection; both
 * return m_CurrentResult as it stands.
 */
using UnityEngine;

public class LibDorlezaSDKInterface : PlatformBaseInterface
{

    public PlateformResult m_CurrentResult;
    public bool m_IsInitSDK = false;

    public string m_cooOrder = "1";

    public override PlateformResult InitializePlatform()
    {
        Singleton<GlobalMG>.Ins.m_IThirdPlatformLoginMG.SetPidAndSrvAdressInit(PlatformMG.ReadPlatformStr());
        return m_CurrentResult;
    }
    public override PlateformResult LoginToPlatform() // login
    {
        EventMG.NetEvent.AddFunc(NetEventType.EndConnect, ListenConnect);
        Singleton<GlobalMG>.Ins.m_IThirdPlatformLoginMG.ConnectNet();
        return m_CurrentResult;
    }
    void ListenConnect(object _Obj)
    {
        EventMG.NetEvent.DelFunc(NetEventType.EndConnect, ListenConnect);
    }
}
