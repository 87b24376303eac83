/*
 * Fetches world broadcasts from the main server on a repeating timer and scrolls them through this
 * panel one at a time. Each successful CP_LOAD_BILLBOARD response is deserialized and its time
 * saved in PlayerPrefs. Every entry is then rebroadcast as Chat_Recieve_Broadcast_MSG, which this
 * panel also listens for and appends to _msgList. Each shown message becomes a WorldMsgLabelLogic
 * child whose callbacks pull the next queued message once it has fully entered and count it down
 * once it has left. The panel fades in with the first label and fades out when none remain.
 */
using System.Collections.Generic;
using UnityEngine;
using ChatProtocol;

public class WorldBroadcastPanelScript : MonoBehaviour
{
    /// <summary>
    /// Static, so only the first panel created in a process run requests immediately, whatever the
    /// saved time.
    /// </summary>
    static bool firstTimeGetMsg = true;
    /// <summary>
    /// Counts labels on screen: raised in ShowMsg and lowered in OnMsgFinishRolling. Reaching zero
    /// fades the panel out.
    /// </summary>
    private int _rollingMsgCount = 0;   // 多少个队列里的消息
    private List<string> _msgList = new List<string>();

    // 是否正在显示公告
    private bool isVisible = false;
    /// <summary>
    /// True while a label is still entering. New messages then wait for its callback instead of
    /// starting at once.
    /// </summary>
    private bool isRolling = false;

    // 广播推送时间
    double m_dCurrentTime;

    void Awake()
    {
		HTMLEngine.HtEngine.RegisterLogger(new HTMLEngine.Unity3D.Unity3DLogger());
		HTMLEngine.HtEngine.RegisterDevice(new HTMLEngine.NGUI.NGUIDevice());
		HTMLEngine.HtEngine.LinkHoverColor = HTMLEngine.HtColor.Parse("#FF4444");
		HTMLEngine.HtEngine.LinkPressedFactor = 0.5f;
		// The name matches WorldMsgLabelLogic.onLinkClicked, which handles clicks on links in the
		// broadcast HTML.
		HTMLEngine.HtEngine.LinkFunctionName = "onLinkClicked";
		HTMLEngine.HtEngine.DefaultFontSize = 20;
    }

    // Use this for initialization
    void Start()
    {
        NotificationMG.Ins.AddListener<string>(AllEvent.Chat_Recieve_Broadcast_MSG, OnRecieveBroadcastMsg);
        EventMG.ProtocolEvent.AddFunc(Net.NetProtocol.CP_LOAD_BILLBOARD, OnRecieveAllMsg);
        // Starts fully transparent, matching isVisible being false.
        TweenAlpha.Begin(gameObject, 0.01f, 0f, 0f);
		isVisible = false;
		getMsgInfixTime();
	}
	
    void OnDestroy()
    {
        NotificationMG.Ins.RemoveListener<string>(AllEvent.Chat_Recieve_Broadcast_MSG, OnRecieveBroadcastMsg);
        EventMG.ProtocolEvent.DelFunc(Net.NetProtocol.CP_LOAD_BILLBOARD, OnRecieveAllMsg);

        CancelInvoke("sendRequest");
    }

    /// <summary>
    /// 计算上次 发送消息的间隔与配置表定义的间隔的差值
    /// </summary>
    void getMsgInfixTime()
    {
        // Interval in seconds from the RollNoticeTime setting. float.Parse throws if the value is
        // not numeric.
        float infixTime = float.Parse(ConfigMG.Ins.m_SettingTable.GetConfigByKey("RollNoticeTime").Value);
        m_dCurrentTime = UnityUtility.ConvertToUnixTimestamp(System.DateTime.Now);

        if (firstTimeGetMsg || PlayerPrefs.GetString("LastGetBroadcastTime") == string.Empty)
        {
            InvokeRepeating("sendRequest", 0, infixTime);
            firstTimeGetMsg = false;
        }
        else
        {
            double _savedTime = double.Parse(PlayerPrefs.GetString("LastGetBroadcastTime"));
            if (m_dCurrentTime - _savedTime >= infixTime)
            {
                InvokeRepeating("sendRequest", 0, infixTime);
            }
            else
            {
                // Waits out the rest of the interval. With 60 s configured and the last fetch 40 s
                // ago, the first request fires after 20 s and then every 60 s.
                InvokeRepeating("sendRequest", float.Parse((infixTime - (m_dCurrentTime - _savedTime)).ToString()), infixTime);
            }
        }
    }

    void handleMsg(BillboardList aResponse)
    {
        for (int i = 0; i < aResponse.list.Count; i++)
        {
            NotificationMG.Ins.Broadcast<string>(AllEvent.Chat_Recieve_Broadcast_MSG, aResponse.list[i].ToString());
        }
    }

    void sendRequest()
    {
        // The request carries no body; the answer arrives in OnRecieveAllMsg.
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_LOAD_BILLBOARD, null);
    }

    /// <summary>
    /// Called from OnRecieveBroadcastMsg when idle and from each label once it has fully entered.
    /// An empty queue clears isRolling, so the next arriving message starts immediately.
    /// </summary>
    private void RollNextMsg()
    {
        if (_msgList.Count > 0)
        {
            isRolling = true;
            ShowMsg();
        }
        else
        {
            isRolling = false;
        }
    }

    private void ShowMsg()
    {
        if (!isVisible)
        {
            AddFadeScript(true);
        }

        GameObject go = NGUITools.AddChild(gameObject, DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Prefab/UI/MsgPanel/WorldMSGLabel", typeof(GameObject)) as GameObject);
        go.transform.localScale = new Vector3(1, 1, 1);
        go.transform.localPosition = new Vector3(go.transform.localPosition.x, 18, go.transform.localPosition.z);
        WorldMsgLabelLogic _WorldMsgLabelLogic = go.GetComponent<WorldMsgLabelLogic>();
        // The head is read before RemoveAt, so the label gets the oldest queued message.
        _WorldMsgLabelLogic.SetMsgContent(_msgList[0]);
        _WorldMsgLabelLogic.OnWorldMsgFullyEnteredClipArea = RollNextMsg;
        _WorldMsgLabelLogic.OnWorldMsgFullyLeftClipArea = OnMsgFinishRolling;
        _msgList.RemoveAt(0);
        _rollingMsgCount++;
    }

    private void AddFadeScript(bool isFadeIn)
    {
        if (isFadeIn)
        {
            isVisible = true;
            TweenAlpha.Begin(gameObject, 1.0f, 0f, 1f);
        }
        else
        {
            isVisible = false;
            TweenAlpha.Begin(gameObject, 1.0f, 1f, 0f);
        }
    }

    void OnRecieveAllMsg(object _Data)
    {
        // A nonzero result code or a null payload drops the response without updating the saved
        // time.
        ushort Result = (ushort)EventData.First(_Data);
        if (Result != 0)
        {
            return;
        }
        byte[] data = (byte[])EventData.Second(_Data);
        if (data == null)
        {
            return;
        }
        BillboardList aResponse = ProtoBuf.SerializerFunc.Deserialize<BillboardList>(data);

        m_dCurrentTime = UnityUtility.ConvertToUnixTimestamp(System.DateTime.Now);
        // The saved time marks the last successful fetch. getMsgInfixTime uses it to resume the
        // schedule on the next start.
        PlayerPrefs.SetString("LastGetBroadcastTime", m_dCurrentTime.ToString());
        handleMsg(aResponse);
    }

    private void OnMsgFinishRolling()
    {
        _rollingMsgCount--;
        // With two labels on screen the count goes 2, 1, 0, so the panel fades out only after the
        // second one leaves.
        if (_rollingMsgCount <= 0)
        {
            AddFadeScript(false);
        }
    }

    private void OnRecieveBroadcastMsg(string msg)
    {
        _msgList.Add(msg);
        if (!isRolling)
        {
            RollNextMsg();
        }
    }
}
