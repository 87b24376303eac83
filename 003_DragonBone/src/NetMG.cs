/*
 * Scene-persistent manager that owns the client's connections. Awake registers the main
 * FENNENIANet and a plain chat AsynchronNet in m_Servers and initialises them; Update pumps each
 * one every frame, and OnDestroy releases them. Sends go to the main server, or to VirtualNetWork
 * when _IsVirtualNetWork is set. It also keeps the automatic-reconnect budget that
 * FENNENIANetPrompt consults after an error.
 */
using System.Collections.Generic;

using Net;
using BelbeNex;

public class NetMG : BaseMonoMG<NetMG>
{
    #region public method

    public NetMG()
    {
    }

    public bool _IsVirtualNetWork
    {
        get;
        set;
    }

    public void StartConnect(string _StrIP, int _iPort, ServerID _Type = ServerID.MainSrv)
    {
        if (_Type == ServerID.ChatSrv)
        {
            return;
        }

        // Only MainSrv and ChatSrv are registered, so any other ServerID throws
        // KeyNotFoundException here.
        m_Servers[_Type].Connect(_StrIP, _iPort);
    }

    public void SendToSrv<T>(NetProtocol _NetCmd, T _MsgPack)
    {
        if (_IsVirtualNetWork)
        {
            m_VirtualNetWork.sendMsg<T>(_NetCmd, _MsgPack, false);
        }
        else
        {
            SendToMainSrv<T>(_NetCmd, _MsgPack);
        }
    }

    public void SendToMainSrv<T>(NetProtocol _NetCmd, T _MsgPack)
    {
        m_MainNet.SendMsg<T>(_NetCmd, _MsgPack);
    }

    public void SendToMainSrv(NetProtocol _NetCmd)
    {
        SendToMainSrv<object>(_NetCmd, null);
    }

    public void SendToMainSrvOnSlient<T>(NetProtocol _NetCmd, T _MsgPack)
    {
        m_MainNet.SendMsg<T>(_NetCmd, _MsgPack);
    }

    public void SendToChatSrv<T>(NetProtocol _NetCmd, T _MsgPack)
    {
    }

    public void SendToBattleSrv<T>(NetProtocol _NetCmd, T _MsgPack)
    {
    }
    #endregion public method

    #region ResetConnectWebSocket

    private bool isComeBack = false;

    /// <summary>
    /// Each call while flagged spends one retry. Starting from 3, the calls return true with the
    /// budget at 2, 1 and 0; on the fourth call the budget reaches -1, the flag clears, the budget
    /// resets to 3 and false is returned.
    /// </summary>
    public bool IsComeBackFromBackGround()
    {
        if (isComeBack)
        {
            autoReConnectTimes--;
        }
        if (autoReConnectTimes < 0)
        {
            isComeBack = false;
            autoReConnectTimes = 3;
        }

        return isComeBack;
    }

    public void setComeBackFromBackGround()
    {
        isComeBack = true;
    }

    public void connectSuccess()
    {
        if (isComeBack)
        {
            // Called after a successful send; it restores the full budget only while a background
            // return is still being handled.
            autoReConnectTimes = 3;
            isComeBack = false;
        }
    }
    #endregion

    #region MonoBehaviour Do Fun

    private void Awake()
    {
        _IsVirtualNetWork = false;
        DontDestroyOnLoad(this);
        // The dictionary holds the same instances as the fields, so Update and the send methods
        // drive one shared main connection.
        m_Servers.Add(ServerID.MainSrv, m_MainNet);
        m_Servers.Add(ServerID.ChatSrv, m_ChatNet);

        foreach (KeyValuePair<ServerID, AsynchronNet> kvPair in m_Servers)
        {
            kvPair.Value.Init();
        }
    }

    private void OnDestroy()
    {
        _IsVirtualNetWork = false;

        foreach (KeyValuePair<ServerID, AsynchronNet> kvPair in m_Servers)
        {
            kvPair.Value.Release();
        }
    }

    private void Update()
    {
        foreach (KeyValuePair<ServerID, AsynchronNet> kvPair in m_Servers)
        {
            kvPair.Value.RunNetWork();
        }
    }
    #endregion

    #region member

    private FENNENIANet m_MainNet = new FENNENIANet();
    private AsynchronNet m_ChatNet = new AsynchronNet();

    private VirtualNetWork m_VirtualNetWork = new VirtualNetWork();

    private Dictionary<ServerID, AsynchronNet> m_Servers = new Dictionary<ServerID, AsynchronNet>();

    private int autoReConnectTimes = 3;

    #endregion
}
