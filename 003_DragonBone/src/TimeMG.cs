/*
 * Keeps a whole-second clock that ticks locally each second and is reset by heartbeat replies. A
 * repeating heartbeat records its send time and sends CP_HEART_BEAT. CP_HEART_BEAT_Handler then
 * broadcasts the reply, and saveSrvTime sets the clock from the server time plus the measured
 * send-to-receive gap.
 */
using UnityEngine;
using ClientProtocol;
using ProtoBuf;
using System;
using Net;

public class TimeMG : MonoBehaviour
{
    static TimeMG m_Instance = null;
    public static TimeMG Instance()
    {
        // Created on first use on a new GameObject that is kept across scene loads.
        if (m_Instance == null)
        {
            GameObject go = new GameObject("Time MG");
            DontDestroyOnLoad(go);
            m_Instance = go.AddComponent<TimeMG>();
        }
        return m_Instance;
    }
    int time;
    private float currentFrameTime=0f;
    private int m_iServerTimeDValue = 0;
    double sendTime;
    double receiveTime;

    //fetch current serve time
    public int getCurrentServerTime()
    {
        // The offset from SetServerTimeDValue is added only here.
        return time + m_iServerTimeDValue;
    }
    //Fetch current time
    public int getCurrentTime()
    {
        return time;
    }
    //设置服务器与本机的时间差
    public void SetServerTimeDValue(int iDValue)
    {
        m_iServerTimeDValue = iDValue;
    }

    private void repeatAddTime()
    {
        // Subtracting keeps the remainder, so 1.02 leaves 0.02; at most one second is added per
        // frame.
        currentFrameTime -= 1;
        time += 1;
    }

    private void repeatGetTime()
    {
        sendTime = UnityUtility.ConvertToUnixTimestamp(System.DateTime.Now);
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_HEART_BEAT, null);
    }
    //Extenrally calling method
    public void getSrvTime()
    {
        repeatGetTime();
    }
    void Start()
    {
        Singleton<NotificationMG>.Ins.AddListener<HeartBeat_Response>(AllEvent.Time_Update, saveSrvTime);
        SettingConfig _configcontent = Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("ChatRefreshCD");
        // The heartbeat interval comes from the ChatRefreshCD setting, and a non-numeric value
        // makes float.Parse throw.
        float _time = float.Parse(_configcontent.Value);
        InvokeRepeating("repeatGetTime", 0f, _time);
    }
    void Update()
    {
        this.currentFrameTime += Time.deltaTime;
        if (currentFrameTime >= 1f)
        {
            repeatAddTime();
        }
    }

    void OnDestroy()
    {
        Singleton<NotificationMG>.Ins.RemoveListener<HeartBeat_Response>(AllEvent.Time_Update, saveSrvTime);
        CancelInvoke("repeatGetTime");
    }
    void saveSrvTime(HeartBeat_Response _data)
    {
        // Restarting the fraction makes the next local tick come a full second after this reply.
        currentFrameTime = 0f;
        receiveTime = UnityUtility.ConvertToUnixTimestamp(System.DateTime.Now);
        // Convert.ToInt32 rounds the gap to the nearest int, so srv_time 1000 with a gap of 0.6
        // gives 1001.
        time = (int)_data.srv_time + System.Convert.ToInt32(receiveTime - sendTime);
    }
}
