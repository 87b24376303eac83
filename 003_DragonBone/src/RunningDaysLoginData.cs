/*
 * Singleton holding the login-reward flags without any UI. It keeps LoginRewardData in a static
 * field and answers questions about the streak, the claim state and the first unclaimed day.
 * IsGetItem and SetGetItem use 0-based indices, while setDayComplete and firstCanReceiveDay use
 * 1-based days. Most queries read the data's fields directly, so OnReciveLoginRewardData must have
 * stored non-null data first.
 */
using UnityEngine;

public class RunningDaysLoginData : Singleton<RunningDaysLoginData>
{
    /// <summary>
    /// Null until a non-null load. A null argument is ignored, so earlier data is kept.
    /// </summary>
    private static Cmd.LoginRewardData m_LoginRewardData = null;
    public void OnReciveLoginRewardData(Cmd.LoginRewardData loginData)
    {
        if (loginData == null)
        {
            return;
        }
        m_LoginRewardData = loginData;
    }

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

    /// <summary>
    /// 设置当前已经领取的天数奖励
    /// </summary>
    public void setDayComplete(int _dayNum)
    {
        if (_dayNum == 1)
        {
            m_LoginRewardData.reward_1 = 1;
        }
        else if (_dayNum == 2)
        {
            m_LoginRewardData.reward_2 = 1;
        }
        else if (_dayNum == 3)
        {
            m_LoginRewardData.reward_3 = 1;
        }
        else if (_dayNum == 4)
        {
            m_LoginRewardData.reward_4 = 1;
        }
        else if (_dayNum == 5)
        {
            m_LoginRewardData.reward_5 = 1;
        }
        else if (_dayNum == 6)
        {
            m_LoginRewardData.reward_6 = 1;
        }
        else if (_dayNum == 7)
        {
            m_LoginRewardData.reward_7 = 1;
        }
    }

    /// <summary>
    /// 检查当前这天是否能被领取
    /// </summary>
    public bool isCanBeReward()
    {
        // Logincontinuous counts today as day N, so today's flag is at 0-based index N - 1. A
        // streak of 0 maps to index -1, which counts as claimed, so the result is false.
        if (!IsGetItem(Logincontinuous - 1))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 检查当天的奖励是否已经正式领取
    /// </summary>
    public bool isTodayRewardRecevied()
    {
        // Returns true only when every day from 1 through the streak is claimed. Example: streak 3
        // with reward_3 = 0 gives false; a streak of 0 gives true without reading the data.
        for (int i = 0; i < Logincontinuous; ++i)
        {
            if (!IsGetItem(i))
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// 连续登录到七天时，检查是否集齐了物品，集齐则返回true
    /// </summary>
    public bool isRunningLoginComplete()
    {
        // Checks all seven flags regardless of the streak.
        for (int i = 0; i < 7; ++i)
        {
            if (!IsGetItem(i))
            {
                return false;
            }
        }
        return true;
    }


    /// <summary>
    /// 取出第一个未领取的奖励的天数
    /// </summary>
    public int firstCanReceiveDay()
    {
        // Returns the 1-based day of the first zero flag. Example: reward_1 = 1, reward_2 = 1,
        // reward_3 = 0 gives 3. It also returns 7 when all days are claimed, so use
        // isRunningLoginComplete to tell those cases apart.
        if (m_LoginRewardData.reward_1 == 0)
        {
            return 1;
        }
        else if(m_LoginRewardData.reward_2 == 0)
        {
            return 2;
        }
        else if(m_LoginRewardData.reward_3 == 0)
        {
            return 3;
        }
        else if(m_LoginRewardData.reward_4 == 0)
        {
            return 4;
        }
        else if(m_LoginRewardData.reward_5 == 0)
        {
            return 5;
        }
        else if(m_LoginRewardData.reward_6 == 0)
        {
            return 6;
        }
        else if(m_LoginRewardData.reward_7 == 0)
        {
            return 7;
        }
        else
        {
            return 7;
        }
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

        // Indices outside 0 to 6 count as claimed.
        return true;
    }

    /// <summary>
    /// Marks a 0-based index; there is no UI refresh here, unlike the scene component's version.
    /// </summary>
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
    }


}
