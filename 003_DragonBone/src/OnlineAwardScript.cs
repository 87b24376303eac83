/*
 * Runs the countdown on the online-reward button. All state is static, so it survives the
 * component being destroyed and recreated, and it is reset only when the login data asks for a
 * fresh load. ReceiveGetOnlineItemID picks the next reward from the table and starts its
 * countdown. Update counts down on the button label, and ResetCountDownTime lets the server
 * override the remaining time.
 */
using UnityEngine;
using System.Collections.Generic;


public class OnlineAwardScript : MonoBehaviour
{
    public static OnlineAwardScript s_Instance;

    public static float s_OnlineBeginTime;//计时开始时间
    public static int s_iButtonState;  //按钮当前状态 0隐藏按钮，1显示倒计时，2显示可领取
    public static int s_CurrentOnlineItemID;
    /// <summary>
    /// -1 means the load request has not been sent yet; otherwise this is the last claimed template
    /// ID, with 0 meaning none.
    /// </summary>
    public static int s_GetOnlineItemID = -1;
    /// <summary>
    /// Seconds to wait, counted from s_OnlineBeginTime on the unscaled realtime clock.
    /// </summary>
    private static float s_fCountDownTime;
    private GameObject m_ButtonGo;
    private GameObject m_EffectGo;

    //是否可以领取
    public static bool CanClick()
    {
        return s_iButtonState == 2;
    }


    // Use this for initialization
    void Start()
    {
        s_Instance = this;
        m_ButtonGo = gameObject.transform.parent.Find("BtnOnlineAward").gameObject;
        m_EffectGo = gameObject.transform.Find("Effect").gameObject;
        m_EffectGo.SetActive(false);

        if (Singleton<DataCenter>.Ins.mGameLoginLogicData.needLoadOnlineReward == true)
        {
            s_GetOnlineItemID = -1;
            s_OnlineBeginTime = 0;
            s_iButtonState = 0;  
            s_CurrentOnlineItemID = 0;
            s_fCountDownTime = 0;
            Singleton<DataCenter>.Ins.mGameLoginLogicData.needLoadOnlineReward = false; 
        }
        if (s_GetOnlineItemID == -1)
        {
            // Set to 0 before sending so the load request goes out only once; the button stays
            // hidden until the reply arrives.
            s_GetOnlineItemID = 0;
            BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_LOAD_ONLINEREWARD, null);
            m_ButtonGo.SetActive(false);
        }

        // In state 1 the button is left as it is and Update resumes the countdown.
        if (s_iButtonState == 2)
        {
            ShowCanReward();
        }
        else if (s_iButtonState == 0)
        {
            m_ButtonGo.SetActive(false);
        }
    }

    private void ShowCanReward()
    {
        UnityUtility.SetChildObjectLocalication(m_ButtonGo, "Label", "Reward_001");
        m_EffectGo.SetActive(true);
    }

    void OnDestroy()
    {
        s_Instance = null;
    }

    public void ResetCountDownTime(int iSecond)
    {
        s_iButtonState = 1;
        m_ButtonGo.SetActive(true);
        m_EffectGo.SetActive(false);
        s_OnlineBeginTime = Time.realtimeSinceStartup;
        s_fCountDownTime = iSecond;
    }

    void Update()
    {
        if (s_iButtonState == 1)
        {
            if (s_fCountDownTime + s_OnlineBeginTime < Time.realtimeSinceStartup)
            {
                s_iButtonState++;
                ShowCanReward();
            }
            else
            {
                // Remaining seconds shown as mm:ss; e.g. 125 s shows 02:05.
                int iTime = Mathf.RoundToInt(s_fCountDownTime + s_OnlineBeginTime - Time.realtimeSinceStartup);
                string sText = string.Format("{0:D2}:{1:D2}", iTime / 60, iTime % 60);
                UnityUtility.SetChildObjectValue(m_ButtonGo, "Label", sText);
            }
        }
        
    }

    public void ReceiveGetOnlineItemID(int id)
    {
        s_GetOnlineItemID = id;
        s_OnlineBeginTime = Time.realtimeSinceStartup;
        s_fCountDownTime = 0;
        s_CurrentOnlineItemID = 0;
        bool findCurrentData = false;
        Dictionary<int, OnlineRewardsConfig> dic = Singleton<ConfigMG>.Ins.m_OnlineRewardsTable.GetConfig();

        // Walks the table in its enumeration order: with ID 0 it takes the first entry, otherwise
        // the entry right after the one matching the ID. Example: for IDs 1, 2, 3 a claimed ID of
        // 1 selects ID 2 and uses its Condition as the countdown.
        foreach (var it in dic)
        {
            if (s_GetOnlineItemID == 0 || findCurrentData)
            {
                s_fCountDownTime = it.Value.Condition;
                s_CurrentOnlineItemID = it.Value.ID;
                findCurrentData = true;
                break;
            }
            if (s_GetOnlineItemID == it.Value.ID)
            {
                findCurrentData = true;
            }
        }
        // A claimed ID that is the last entry, or is not in the table, leaves
        // s_CurrentOnlineItemID at 0 and hides the button.
        if (findCurrentData && s_CurrentOnlineItemID != 0)
        {
            s_iButtonState = 1;
            m_ButtonGo.SetActive(true);
        }
        else
        {
            s_iButtonState = 0;
            m_ButtonGo.SetActive(false);
        }
        m_EffectGo.SetActive(false);
    }
};
