/*
 * Keeps seven daily login-reward claim flags for a clickable scene object and lights its "Effect"
 * child while any day within the current streak is unclaimed. The reward data sits in a static
 * field fed by OnReciveLoginRewardData, so data that arrives before Start is still applied. Start
 * registers the object as s_Instance, finds the effect child and applies any stored data. Index
 * bases differ: IsGetItem and SetGetItem take 0-based indices, while setDayComplete takes 1-based
 * day numbers. ShowGuildPanel polls briefly for guild data before choosing which guild panel to
 * open.
 */
using UnityEngine;
using System.Collections.Generic;

public class RuningdaysData : MonoBehaviour 
{
    /// <summary>
    /// Null until the first non-null load; the flag methods read its fields without a null check,
    /// so data must have arrived before they are called.
    /// </summary>
    private static Cmd.LoginRewardData m_LoginRewardData;
    private GameObject m_EffectGo;

    /// <summary>
    /// Set to this component in Start and read by the load handler to forward data.
    /// </summary>
    public static RuningdaysData s_Instance = null;
    public void OnReciveLoginRewardData(Cmd.LoginRewardData loginData)
    {
        if (loginData == null)
        {
            return;
        }
        m_LoginRewardData = loginData;

        // The collider is enabled only once data exists. UpdateUIEffect uses m_EffectGo, so this
        // path needs Start to have run already.
        EnabledClick(true);
        UpdateUIEffect();
    }

    public static  RuningdaysData Ins
    {
        get
        {
            if (s_Instance == null)
            {
                s_Instance = new RuningdaysData();
            }
            return s_Instance;
        }
    }

    /// <summary>
    /// Reports 0 when no data has arrived, which makes UpdateUIEffect's loop run zero times.
    /// </summary>
    public int Logincontinuous
    {
        get
        {
            if (m_LoginRewardData == null)
            {
                return 0;
            }
            return m_LoginRewardData.logincontinuous;
        }
    }

	void Start () 
    {
        s_Instance = this;
        // The object needs a child named "Effect"; otherwise .gameObject on the null result
        // throws.
        m_EffectGo = gameObject.transform.Find("Effect").gameObject;

        // Data may have been received before this component started, so it is applied here;
        // without data the effect is hidden and the collider is left as it is.
        if (m_LoginRewardData != null)
        {
            UpdateUIEffect();
            EnabledClick(true);
        }
        else
        {
            m_EffectGo.SetActive(false);
        }

	}
    public void ShowGuildPanel()
    {
        Singleton<DataCenter>.Ins.m_GuildData.LoadMyGuildDataFromSrv();
        // Starting the coroutine by name requires the string to match WaitLoadMyGuildData exactly.
        this.StartCoroutine("WaitLoadMyGuildData");
    }
    private System.Collections.IEnumerator WaitLoadMyGuildData()
    {
        // Polls at most 10 times at 0.1 s, about one second. After a timeout it still picks a
        // panel from whatever IsJoinGuild reports.
        int delayTime = 0;
        while (delayTime < 10)
        {
            if (Singleton<DataCenter>.Ins.m_GuildData.HasReceiveMyGuildData)
            {
                break;
            }
            yield return new WaitForSeconds(0.1f);
            delayTime ++;
        }

        if (Singleton<DataCenter>.Ins.m_GuildData.IsJoinGuild())
        {
            UiFactory.Ins.ShowModalUI(UiPrefabName.MyGuildPanel, false, UIEffectType.SwitchIn);
        }
        else
        {
            UiFactory.Ins.ShowModalUI(UiPrefabName.GuildRankingPanel, false, UIEffectType.SwitchIn);
        }
    }

    private void EnabledClick(bool bEnable)
    {
        if (gameObject.collider != null)
        {
            gameObject.collider.enabled = bEnable;
        }
    }

    private void UpdateUIEffect()
    {
        bool bEffect = false;
        // Example: with a streak of 3, reward_1 = 1 and reward_2 = 0, index 1 is unclaimed, so the
        // loop stops and the effect is shown.
        for (int ii = 0; ii < RuningdaysData.s_Instance.Logincontinuous; ++ii)
        {
            if (!IsGetItem(ii))
            {
                bEffect = true;
                break;
            }
        }

        m_EffectGo.SetActive(bEffect);
    }


    /// <summary>
    /// 设置当前已经领取的天数奖励
    /// </summary>
    public void setDayComplete(int _dayNum)
    {
        // Days 1 to 7 map to reward_1 to reward_7, and other values are ignored. Unlike
        // SetGetItem, this does not refresh the effect.
        if(_dayNum == 1)
        {
            m_LoginRewardData.reward_1 = 1;
        }
        else if(_dayNum == 2)
        {
            m_LoginRewardData.reward_2 = 1;
        }
        else if(_dayNum == 3)
        {
            m_LoginRewardData.reward_3 = 1;
        }
        else if(_dayNum == 4)
        {
            m_LoginRewardData.reward_4 = 1;
        }
        else if(_dayNum == 5)
        {
            m_LoginRewardData.reward_5 = 1;
        }
        else if(_dayNum == 6)
        {
            m_LoginRewardData.reward_6 = 1;
        }
        else if(_dayNum == 7)
        {
            m_LoginRewardData.reward_7 = 1;
        }
    }

    /// <summary>
    /// 连续登录到七天时，检查是否集齐了物品，集齐则返回true
    /// </summary>
    public bool isRunningLoginComplete()
    {
        // Checks all seven days whatever the streak is.
        for(int i = 0; i < 7; ++i)
        {
            if(!IsGetItem(i))
            {
                return false;
            }
        }
        return true;
    }

    public bool IsGetItem(int iIndex)
    {
        if(iIndex == 0)
        {
            return m_LoginRewardData.reward_1  > 0 ? true : false;
        }

        if(iIndex == 1)
        {
            return m_LoginRewardData.reward_2 > 0 ? true : false;
        }

        if(iIndex == 2)
        {
            return m_LoginRewardData.reward_3 > 0 ? true : false;
        }

        if(iIndex == 3)
        {
            return m_LoginRewardData.reward_4 > 0 ? true : false;
        }

        if(iIndex == 4)
        {
            return m_LoginRewardData.reward_5 > 0 ? true : false;
        }

        if(iIndex == 5)
        {
            return m_LoginRewardData.reward_6  > 0 ? true : false;
        }

        if(iIndex == 6)
        {
            return m_LoginRewardData.reward_7 > 0 ? true : false;
        }

        // Indices outside 0 to 6 count as claimed, so an out-of-range index never lights the
        // effect or blocks completion.
        return true;
    }

    public void SetGetItem(int iIndex)
    {
        if(iIndex == 0)
        {
           m_LoginRewardData.reward_1 = 1;
        }
        else if(iIndex == 1)
        {
            m_LoginRewardData.reward_2 = 1;
        }
        else if(iIndex == 2)
        {
            m_LoginRewardData.reward_3 = 1;
        }
        else if(iIndex == 3)
        {
            m_LoginRewardData.reward_4 = 1;
        }
        else if(iIndex == 4)
        {
            m_LoginRewardData.reward_5 = 1;
        }
        else if(iIndex == 5)
        {
            m_LoginRewardData.reward_6 = 1;
        }
        else if(iIndex == 6)
        {
            m_LoginRewardData.reward_7 = 1;
        }

        // Refreshes the effect so it turns off once the last unclaimed day in the streak is
        // marked.
        UpdateUIEffect();
    }

	void Update ()
    {
    }
}
