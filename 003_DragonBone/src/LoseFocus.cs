/*
 * Reacts to application focus changes: losing focus always calls Lose, while regaining it calls
 * Resume only when login status has been set to true.
 */
using UnityEngine;

public class LoseFocus : Singleton<LoseFocus>
{
    bool m_IsLoginStatus;

    //游戏停止
    public void OnFocus(bool bFocus)
    {
        if (m_IsLoginStatus && bFocus)
        {
            Resume();
        }
        else if (!bFocus)
        {
            //停止游戏
            Lose();
        }
    }

    //继续游戏
    void Resume()
    {
    }

    //暂时游戏
    void Lose()
    {
    }

    public void setIsLoginStatus(bool aIsLoginStatus) 
    {
        if (aIsLoginStatus != m_IsLoginStatus)
        {
            m_IsLoginStatus = aIsLoginStatus;
        }
    }
}
