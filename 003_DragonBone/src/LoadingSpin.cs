/*
 * Drives the network-busy overlay as a lazily created singleton. SetMode with a style other than
 * Hide queues it, replacing anything pending, and if the step is Hide activates the overlay and
 * starts a wait. Update then waits m_fWaitingBlockTime before showing the main node and calling
 * ShowBlackMask(true), applies the queued style, and checks for a new one every m_fMinMsgShowTime.
 * SetMode(Hide) deactivates the object at once, which also stops Update, so a request hidden
 * before the delay never shows the main node.
 */
using Net;
using System;
using System.Collections.Generic;
using UnityEngine;

public class LoadingSpin : MonoBehaviour
{
    public UISprite[] m_Chars = new UISprite[4];

    public GameObject m_MainNode;

    public GameObject m_HeadNode;

    public GameObject m_DetailNode;

    public GameObject m_LetterlNode;

    public BlockInputScript m_BlockInput;

    public Transform m_MoreMsgSprite;

    public UISprite m_Detail;

    /// <summary>
    /// Seconds between checks for a newly queued style once the overlay is visible.
    /// </summary>
    private float m_fMinMsgShowTime = 0.5f;

    private float m_fOneMsgTime;

    /// <summary>
    /// Seconds before the main node appears; Ins replaces it from the ShowHeadNetDelay setting.
    /// </summary>
    private float m_fWaitingBlockTime = 0.5f;

    private NetBusyShowStep m_ShowStep;

    /// <summary>
    /// Degrees the head node turns each frame.
    /// </summary>
    private float m_fRotSpeed = 10.2f;

    /// <summary>
    /// InputShowPolicy clears this before adding, so it holds at most one pending style.
    /// </summary>
    private List<NetBusyMsgStyle> m_MsgList = new List<NetBusyMsgStyle>();

    private List<NetProtocol> _dontNeedLoadingSpinNetCmdList = new List<NetProtocol>();

    private static LoadingSpin m_Ins = null;

    /// <summary>
    /// Returns the cached component, else finds NetBusyPanel by name, else loads it under the UI
    /// root, inactive at z -2960. ShowHeadNetDelay is in milliseconds: 500 gives 0.5 seconds.
    /// </summary>
    public static LoadingSpin Ins
    {
        get
        {
            if (null != LoadingSpin.m_Ins)
            {
                return LoadingSpin.m_Ins;
            }
            string text = "NetBusyPanel";
            GameObject gameObject = GameObject.Find(text);
            if (null == gameObject)
            {
                GameObject original = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Prefab/UI/LoadPanel/NetBusyPanel") as GameObject;
                gameObject = NGUITools.AddChild(Singleton<UIMG>.Ins.GetUIRoot(), original, true);
                gameObject.name = text;
                gameObject.SetActive(false);
                Vector3 localPosition = gameObject.transform.localPosition;
                localPosition.z = -2960f;
                gameObject.transform.localPosition = localPosition;
            }
            LoadingSpin.m_Ins = gameObject.GetComponent<LoadingSpin>();

            string delayText = Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("ShowHeadNetDelay").Value;
            LoadingSpin.m_Ins.m_fWaitingBlockTime = Convert.ToSingle(delayText) / 1000f;
            UnityEngine.Object.DontDestroyOnLoad(LoadingSpin.m_Ins);
            LoadingSpin.m_Ins.setUnNeedLoadingSpinNetCmd();
            return LoadingSpin.m_Ins;
        }
    }

    public void SetMode(NetBusyMsgStyle _MsgStyle)
    {
        if (_MsgStyle == NetBusyMsgStyle.Hide)
        {
            this.InputHidePolicy();
        }
        else
        {
            this.InputShowPolicy(_MsgStyle);
        }
    }

    /// <summary>
    /// True unless _cmd is CP_LOAD_TALK or CP_HEART_BEAT, the protocols registered in
    /// setUnNeedLoadingSpinNetCmd.
    /// </summary>
    public bool isNetCmdShowLoadingSpin(NetProtocol _cmd)
    {
        return !this._dontNeedLoadingSpinNetCmdList.Contains(_cmd);
    }

    private void setUnNeedLoadingSpinNetCmd()
    {
        this._dontNeedLoadingSpinNetCmdList.Add(NetProtocol.CP_LOAD_TALK);
        this._dontNeedLoadingSpinNetCmdList.Add(NetProtocol.CP_HEART_BEAT);
    }

    /// <summary>
    /// Clears the cache so the next Ins access finds or rebuilds the panel.
    /// </summary>
    private void OnDestroy()
    {
        LoadingSpin.m_Ins = null;
    }

    /// <summary>
    /// Resets the per-message timer; Loading and ReConnect fill the four letter sprites, OverTime
    /// and NetException show one detail sprite.
    /// </summary>
    protected void Show(NetBusyMsgStyle _MsgStyle)
    {
        this.m_fOneMsgTime = 0f;
        switch (_MsgStyle)
        {
            case NetBusyMsgStyle.Loading:
                this.Loading();
                break;
            case NetBusyMsgStyle.OverTime:
                this.OverTime();
                break;
            case NetBusyMsgStyle.ReConnect:
                this.ReConnect();
                break;
            case NetBusyMsgStyle.NetException:
                this.NetException();
                break;
            case NetBusyMsgStyle.Hide:
                this.Hide();
                break;
        }
    }

    private void Loading()
    {
        this.m_DetailNode.SetActive(false);
        this.m_LetterlNode.SetActive(true);
        for (int i = 0; i < 4; i++)
        {
            // For i from 0 to 3 this gives char_01_01 to char_01_04.
            this.m_Chars[i].spriteName = "char_01_0" + (i + 1);
        }
    }

    private void OverTime()
    {
        this.m_DetailNode.SetActive(true);
        this.m_LetterlNode.SetActive(false);
        this.m_Detail.spriteName = "char_04_01";
    }

    private void ReConnect()
    {
        this.m_DetailNode.SetActive(false);
        this.m_LetterlNode.SetActive(true);
        for (int i = 0; i < 4; i++)
        {
            this.m_Chars[i].spriteName = "char_02_0" + (i + 1);
        }
    }

    private void NetException()
    {
        this.m_DetailNode.SetActive(true);
        this.m_LetterlNode.SetActive(false);
        this.m_Detail.spriteName = "char_03_01";
    }

    private void Hide()
    {
        base.gameObject.SetActive(false);
        this.m_ShowStep = NetBusyShowStep.Hide;
    }

    /// <summary>
    /// The main node stays hidden and the mask off until the wait ends.
    /// </summary>
    private void StartShow()
    {
        base.gameObject.SetActive(true);
        this.m_MainNode.SetActive(false);
        this.m_BlockInput.ShowBlackMask(false);
        this.m_ShowStep = NetBusyShowStep.WaitingBlock;
        this.m_fOneMsgTime = 0f;
    }

    /// <summary>
    /// With a 0.5 second delay at 60 frames per second, about 30 frames pass before the main node,
    /// mask and queued style appear.
    /// </summary>
    private void WaitingBlock()
    {
        this.m_fOneMsgTime += Time.deltaTime;
        if (this.m_fOneMsgTime >= this.m_fWaitingBlockTime)
        {
            this.m_MainNode.SetActive(true);
            this.m_BlockInput.ShowBlackMask(true);
            this.ShowNext();
            this.m_fOneMsgTime = 0f;
            this.m_ShowStep = NetBusyShowStep.ShowLoading;
        }
    }

    /// <summary>
    /// The step stays ShowLoading until Hide; ShowNext does nothing when the queue is empty.
    /// </summary>
    private void ShowLoading()
    {
        this.m_fOneMsgTime += Time.deltaTime;
        if (this.m_fOneMsgTime >= this.m_fMinMsgShowTime)
        {
            this.ShowNext();
            this.m_fOneMsgTime = 0f;
            this.m_ShowStep = NetBusyShowStep.ShowLoading;
        }
    }

    private void ShowNext()
    {
        if (this.m_MsgList.Count > 0)
        {
            this.Show(this.m_MsgList[0]);
            this.m_MsgList.RemoveAt(0);
        }
    }

    private void Update()
    {
        moreMsgSpriteRotate();
        this.UpdateMsg();
    }

    private void moreMsgSpriteRotate()
    {
        if (this.m_HeadNode == null)
            return;
        this.m_HeadNode.transform.Rotate(new Vector3(0f, 0f, -1f), this.m_fRotSpeed);
    }

    private void UpdateMsg()
    {
        switch (this.m_ShowStep)
        {
            case NetBusyShowStep.WaitingBlock:
                this.WaitingBlock();
                return;
            case NetBusyShowStep.ShowLoading:
                this.ShowLoading();
                return;
            case NetBusyShowStep.Hide:
            default:
                return;
        }
    }

    private void InputHidePolicy()
    {
        this.Show(NetBusyMsgStyle.Hide);
    }

    /// <summary>
    /// The wait starts only from the Hide step, so repeated requests while visible do not restart
    /// the delay.
    /// </summary>
    private void InputShowPolicy(NetBusyMsgStyle _MsgStyle)
    {
        if (NetBusyShowStep.Hide == this.m_ShowStep)
        {
            this.StartShow();
        }
        this.m_MsgList.Clear();
        this.m_MsgList.Add(_MsgStyle);
    }
}
