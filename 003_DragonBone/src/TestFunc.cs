/*
 * Runs a repeating network health check and logs running success and failure counts for each
 * probe. Update calls Test every _Time seconds; Test tallies Unity's reachability category, then
 * starts an async DNS lookup and three async TCP connects. Each probe marks itself pending by
 * setting its delay field to a nonzero value, which AddTime grows every frame and the completion
 * callback reports and resets to zero; while that field is nonzero, Test does not start the same
 * probe again. Callbacks write their report lines into m_Dic under a lock, and Update prints and
 * clears them. Coroutine probes and a static routine that sends tower protocol requests sit
 * alongside.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using UnityEngine;


public class TestFunc : MonoBehaviour 
{
    /// <summary>
    /// Seconds left until the next Test; starting at 0 makes the first check run on the first
    /// frame.
    /// </summary>
    float m_Interval = 0f;
    /// <summary>
    /// Seconds between checks, set from the Inspector since it is public.
    /// </summary>
    public float _Time = 1f;

    /// <summary>
    /// Number of Test runs so far, printed at the start of each run.
    /// </summary>
    int m_iTotleCount;

    /// <summary>
    /// Count of checks where reachability was NotReachable.
    /// </summary>
    int m_iDicConnCount;

    int m_iWiFICount;

    int m_iDataCount;

    //DNS检测
    float m_DNSDelay = 0f;

    /// <summary>
    /// Success and fail totals only grow; each report prints the running totals.
    /// </summary>
    int m_DNSSuccCount = 0;

    int m_DNSFailCount = 0;

    //登陆服务器检测
    TcpClient m_LoginNetSrv = null;
    /// <summary>
    /// Each TCP probe has its own client, pending timer and totals, so the three connects run and
    /// report independently.
    /// </summary>
    float m_ConnLoginServerDelay = 0f;
    int m_ConnLoginSuccCount = 0;
    int m_ConnLoginFailCount = 0;

    //逻辑服务器检测
    TcpClient m_LogicNetSrv = null;
    float m_ConnLogicServerDelay = 0f;
    int m_ConnLogicSuccCount = 0;
    int m_ConnLogicFailCount = 0;

    TcpClient m_NetSina = null;
    float m_ConnSinaDelay = 0f;
    int m_ConnSinaSuccCount = 0;
    int m_ConnSinaFailCount = 0;

    /// <summary>
    /// True when no coroutine probe to the server is running; the flag keeps one run at a time.
    /// </summary>
    bool m_FinishUnityConnectSrv = true;
    int m_UnityConnSrvSuccCount = 0;
    int m_UnityConnSrvFailCount = 0;

    WWW m_WWW;
    bool m_FinishWWWConnectSina = true;
    int m_UnityConnSinaSuccCount = 0;
    int m_UnityConnSinaFailCount = 0;

    /// <summary>
    /// Report lines from background callbacks, keyed by probe name; a later report for the same key
    /// replaces an earlier one until Update drains it.
    /// </summary>
    Dictionary<string, string> m_Dic = new Dictionary<string, string>();

    void Start()
    {
        DontDestroyOnLoad(gameObject);
    }

    //更新帧
    void Update()
    {
        // Counts down with frame time; when it reaches zero the checks run and the countdown
        // restarts from _Time, so with _Time 1 a check runs about once a second.
        m_Interval -= Time.deltaTime;
        if (m_Interval <= 0f)
        {
            Test();

            m_Interval = _Time;
        }
        // Runs every frame, not only on check frames, so pending timers keep growing between
        // checks.
        AddTime();

        // Same lock the callbacks take, so the loop never sees the dictionary while a callback is
        // writing to it.
        lock (m_Dic)
        {
            foreach (var _Value in m_Dic)
            {
                DebugEx.PrintInfo(_Value.Key, _Value.Value);
            }

            // Cleared after printing so each report is printed once.
            m_Dic.Clear();
        }
    }
    
    /// <summary>
    /// 执行检测
    /// </summary>
    void Test()
    {
        ++m_iTotleCount;
        DebugEx.PrintInfo("Totle Check", string.Empty+m_iTotleCount);

        // Only the three enum values are counted; each check adds one to exactly one of the three
        // counters.
        NetworkReachability _Reachability = Application.internetReachability;

        if (_Reachability == NetworkReachability.NotReachable)
        {
            ++m_iDicConnCount;
        }
        else if(_Reachability == NetworkReachability.ReachableViaCarrierDataNetwork)
        {
            ++m_iDataCount;
        }
        else if(_Reachability == NetworkReachability.ReachableViaLocalAreaNetwork)
        {
            ++m_iWiFICount;
        }

        DebugEx.PrintInfo("Unity Check", "DisConn " + m_iDicConnCount + ",Data Conn " + m_iDataCount + ",WIFI " + m_iWiFICount);


        // These only start work; results arrive later through the callbacks and are printed in a
        // later frame.
        GetHost();
        ConnectLoginSrv();
        ConnectLogicSrv();
        ConnectSina();
    }

    /// <summary>
    /// 计时器
    /// </summary>
    void AddTime()
    {
        // A timer grows only while its probe is pending; zero means idle and is left alone.
        if (m_DNSDelay > 0f)
        {
            m_DNSDelay += Time.deltaTime;
        }

        if (m_ConnLogicServerDelay > 0f)
        {
            m_ConnLogicServerDelay += Time.deltaTime;
        }

        if (m_ConnLoginServerDelay > 0f)
        {
            m_ConnLoginServerDelay += Time.deltaTime;
        }

        if (m_ConnSinaDelay > 0f)
        {
            m_ConnSinaDelay += Time.deltaTime;
        }
    }
    //解析域名
    void GetHost()
    {
        // Skips while a lookup is pending, but once its timer reaches 20 seconds a new lookup is
        // started even without a callback, so a hung lookup does not block DNS checks forever.
        if (m_DNSDelay != 0f && m_DNSDelay < 20f)
        {
            return;
        }

        try
        {
            // Seeds the timer with one frame's time so it is nonzero and AddTime starts growing
            // it.
            m_DNSDelay = Time.deltaTime;

            Dns.BeginGetHostEntry("login.game.example", new AsyncCallback(GetHostEntryCallback), null);
        }
        catch (System.Exception  _Error)
        {
            // The lookup never started, so the timer is cleared and the failure is printed
            // directly, with a delay of 0.
            m_DNSDelay = 0f;
            ++m_DNSFailCount;
            DebugEx.PrintInfo("DNS Check", "Succ " + m_DNSSuccCount + ",Fail " + m_DNSFailCount + ",Delay " + 0);
            DebugEx.Error("Fail Begin GetHost " + _Error.Message);
        }
    }
    /// <summary>
    /// Runs when the lookup finishes; any failure in EndGetHostEntry or an empty address list lands
    /// in the catch.
    /// </summary>
    void GetHostEntryCallback(System.IAsyncResult _Ar)
    {
        string _IP = string.Empty;

        try
        {
            IPHostEntry _Entry = Dns.EndGetHostEntry(_Ar);
            // Only the first resolved address is shown, added as an extra indented line of the
            // report.
            _IP = "\n  IP = " + _Entry.AddressList[0].ToString();
            ++m_DNSSuccCount;
        }
        catch (System.Exception _Error)
        {
            ++m_DNSFailCount;
            Debug.Log(_Error.Message);
        }
        finally
        {
            // The report is written in finally, so a success and a failure both produce one line,
            // and the delay shown is how long the timer ran.
            lock (m_Dic)
                m_Dic["DNS Check"] = "Succ " + m_DNSSuccCount + ",Fail " + m_DNSFailCount + ",Delay " + m_DNSDelay + _IP;
            // Clearing the timer lets the next Test start a new lookup.
            m_DNSDelay = 0f;
        }
    }
    //连接服务器
    void ConnectLogicSrv()
    {
        //上一次未结束
        if (m_ConnLogicServerDelay != 0f)
        {
            return;
        }

        try
        {
            // Unlike the DNS probe there is no timeout here, so the next connect waits until the
            // callback clears this timer.
            m_ConnLogicServerDelay = Time.deltaTime;
            // A new client per attempt, because each one is closed when its attempt ends.
            m_LogicNetSrv = new TcpClient();

            m_LogicNetSrv.BeginConnect("203.0.113.10", 11111, new AsyncCallback(ConnectLogicSrvCallback), null);
        }
        catch (System.Exception _Error)
        {
            // BeginConnect threw, so the attempt is counted as failed here and no callback will
            // clear the timer.
            m_LogicNetSrv.Close();
            m_ConnLogicServerDelay = 0f;
            ++m_ConnLogicFailCount;

            DebugEx.PrintInfo("BeginConnect Login Srv IP", "Succ " + m_ConnLogicSuccCount + ",Fail " + m_ConnLogicFailCount + ",Delay " + 0);
            Debug.Log("Fail Begin Connect Logic" + _Error.Message);
        }
    }
    void ConnectLogicSrvCallback(System.IAsyncResult _Ar)
    {
        try
        {
            // EndConnect throws if the connection failed, sending the count to the failure branch.
            m_LogicNetSrv.EndConnect(_Ar); 
            ++m_ConnLogicSuccCount;
        }
        catch (System.Exception _Error)
        {
            ++m_ConnLogicFailCount;
            Debug.Log(_Error.Message);
        }
        finally
        {
            // The socket is closed whether or not the connect worked; the probe only measures
            // whether a connection can be made.
            m_LogicNetSrv.Close();
            lock (m_Dic)
                m_Dic["BeginConnect Login Srv IP"] = "Succ " + m_ConnLogicSuccCount + ",Fail " + m_ConnLogicFailCount + ",Delay " + m_ConnLogicServerDelay;

            // Reset after the report so the next Test can open a new connection.
            m_ConnLogicServerDelay = 0f;

        }


    }

    void ConnectLoginSrv()
    {
        //上一次未结束
        if (m_ConnLoginServerDelay != 0f)
        {
            return;
        }

        try
        {
            // Same pending-timer scheme as the other connect probe, aimed at a host name, so name
            // resolution is part of the measured delay.
            m_ConnLoginServerDelay = Time.deltaTime;
            m_LoginNetSrv = new TcpClient();

            m_LoginNetSrv.BeginConnect("login.game.example", 11111, new AsyncCallback(ConnectLoginSrvCallback), null);
        }
        catch (System.Exception _Error)
        {
            m_LoginNetSrv.Close();
            m_ConnLoginServerDelay = 0f;
            ++m_ConnLoginFailCount;

            DebugEx.PrintInfo("BeginConnect Login Srv", "Succ " + m_ConnLoginSuccCount + ",Fail " + m_ConnLoginFailCount + ",Delay " + 0);
            DebugEx.Error("Fail Begin Connect Login" + _Error.Message);
        }
    }
    /// <summary>
    /// Mirrors the other connect callback, reporting under its own key.
    /// </summary>
    void ConnectLoginSrvCallback(System.IAsyncResult _Ar)
    {
        try
        {
            m_LoginNetSrv.EndConnect(_Ar);
            ++m_ConnLoginSuccCount;
        }
        catch (System.Exception _Error)
        {
            ++m_ConnLoginFailCount;
            Debug.Log(_Error.Message);
        }
        finally
        {
            m_LoginNetSrv.Close();
            lock (m_Dic)
                m_Dic["BeginConnect Login Srv"] = "Succ " + m_ConnLoginSuccCount + ",Fail " + m_ConnLoginFailCount + ",Delay " + m_ConnLoginServerDelay;

            m_ConnLoginServerDelay = 0f;

        }
    }

    /// <summary>
    /// Probes a public web host on port 80, a point of comparison outside the game servers.
    /// </summary>
    void ConnectSina()
    {
        if (m_ConnSinaDelay != 0f)
        {
            return;
        }

        try
        {
            m_ConnSinaDelay = Time.deltaTime;
            m_NetSina = new TcpClient();

            m_NetSina.BeginConnect("www.sina.com.cn", 80, new AsyncCallback(ConnectSinaCallback), null);
        }
        catch (System.Exception _Error)
        {
            m_ConnSinaDelay = 0f;
            ++m_ConnSinaFailCount;

            m_NetSina.Close();

            DebugEx.PrintInfo("BeginConnect Sina", "Succ " + m_ConnSinaSuccCount + ",Fail " + m_ConnSinaFailCount + ",Delay " + 0);
            Debug.Log("Fail Begin Connect Sina " + _Error.Message);
        }
    }
    void ConnectSinaCallback(System.IAsyncResult _Ar)
    {
        try
        {
            m_NetSina.EndConnect(_Ar);
            ++m_ConnSinaSuccCount;
        }
        catch (System.Exception _Error)
        {
            ++m_ConnSinaFailCount;
            Debug.Log(_Error.Message);
        }
        finally
        {
            m_NetSina.Close();
            lock (m_Dic)
                m_Dic["BeginConnect Sina"] = "Succ " + m_ConnSinaSuccCount + ",Fail " + m_ConnSinaFailCount + ",Delay " + m_ConnSinaDelay;
            m_ConnSinaDelay = 0f;
        }
    }







    /// <summary>
    /// Starts the coroutine only when no earlier run is still going; the flag is cleared here and
    /// set back inside the coroutine.
    /// </summary>
    void UnityConnectSrv()
    {
        if (m_FinishUnityConnectSrv == false)
        {
            return;
        }

        m_FinishUnityConnectSrv = false;
        StartCoroutine("UnityConnectSrvAsynFunc");
    }
    /// <summary>
    /// Times a Unity Network.Connect to the login host with the real-time clock, so the measured
    /// delay does not depend on frame time.
    /// </summary>
    IEnumerator UnityConnectSrvAsynFunc()
    {
        float _Time = Time.realtimeSinceStartup;
        NetworkConnectionError _Error =  Network.Connect("login.game.example", 11111);
        // Yields the result once, so it is counted a frame later.
        yield return _Error;

        m_FinishUnityConnectSrv = true;
        _Time = Time.realtimeSinceStartup - _Time;

        // Any error value other than NoError counts as a failure and is logged with its value.
        if(_Error == NetworkConnectionError.NoError)
        {
            ++m_UnityConnSrvSuccCount;
        }
        else
        {
            ++m_UnityConnSrvFailCount;
            DebugEx.Error("Unity NetWork Conn Srv Error " + _Error);
        }

        DebugEx.PrintInfo("Unity Conn Srv", "Succ " + m_UnityConnSrvSuccCount + ",Fail " + m_UnityConnSrvFailCount + ",Delay " + _Time);

        yield return null;
    }
    void UnityConnectSina()
    {
        if (m_FinishWWWConnectSina == false)
        {
            return;
        }

        m_FinishWWWConnectSina = false;
        StartCoroutine("UnityConnectSinaAsynFunc");
    }
    /// <summary>
    /// Fetches the public web page through WWW and reports how long the request took.
    /// </summary>
    IEnumerator UnityConnectSinaAsynFunc()
    {
        float _Time = Time.realtimeSinceStartup;

        m_WWW = new WWW("www.sina.com.cn");
        // Polls once per frame until the request finishes.
        while (m_WWW.isDone == false)
        {
            yield return null;
        }

        m_FinishWWWConnectSina = true;
        _Time = Time.realtimeSinceStartup - _Time;

        // A null or empty error string counts as success.
        if (string.Empty == m_WWW.error || m_WWW.error == null)
        {
            ++m_UnityConnSinaSuccCount;
        }
        else
        {
            ++m_UnityConnSinaFailCount;
            DebugEx.Error("Unity WWW Conn Sina Error " + m_WWW.error);
        }

        // Drops the finished request so a later run starts from a fresh object.
        m_WWW = null;
        DebugEx.PrintInfo("Unity WWW Conn Sina", "Succ " + m_UnityConnSinaSuccCount + ",Fail " + m_UnityConnSinaFailCount + ",Delay " + _Time);

        yield return null;
    }

    /// <summary>
    /// 闯塔协议测试
    /// </summary>
    public static void  PassLevel()
    {
        // The enter handler is registered before any request is sent and removed after the last
        // one is queued.
        EventMG.ProtocolEvent.AddFunc(Net.NetProtocol.CP_ENTER_TOWER, CP_ENTER_TOWER_CallBack);

        // Covers 60 consecutive tower ids, from 130002030 up to 130002089.
        for (int i = 130002030; i < 130002090; i++)
        {
            Cmd.TowerIdx_Request _Idx = new Cmd.TowerIdx_Request();
            _Idx.toweridx = i;
            NetMG.Ins.SendToMainSrv(Net.NetProtocol.CP_ENTER_TOWER, _Idx);
            
            // Each entry request is followed by a result request with fixed values: num 10,
            // appraise 3, pass time 10 and three list entries.
            Cmd.TowerResult_Request _PClient = new Cmd.TowerResult_Request();
            _PClient.num = 10;
            _PClient.appraise = 3;
            _PClient.passtime = 10;
            _PClient.list.Add(100100001);
            _PClient.list.Add(100100002);
            _PClient.list.Add(100100004);
            NetMG.Ins.SendToMainSrv(Net.NetProtocol.CP_TOWER_RESULT, _PClient);
        }
        EventMG.ProtocolEvent.DelFunc(Net.NetProtocol.CP_ENTER_TOWER, CP_ENTER_TOWER_CallBack);
    }

    /// <summary>
    /// Handler for the enter-tower reply; it ignores the data it receives.
    /// </summary>
    public static void CP_ENTER_TOWER_CallBack(object _Data)
    {
    }
}
