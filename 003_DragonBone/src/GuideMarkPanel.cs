/*
 * Shows a blocking mark while guide steps run. A static counter pairs lock sets with resets, so
 * the mark hides only when every set is matched. While sub-guides exist, Update reshows the mark
 * within half a second of the last lock and hides it once that half second has passed.
 */
using UnityEngine;

public class GuideMarkPanel : MonoBehaviour
{
	public GameObject m_goMark;

	private static float ms_fLockClickTime = 0.5f;
    private static float m_fLockClickTime = -ms_fLockClickTime;

	// 收到服务器发来的锁点击时间合并.
    private static int ms_iSetLockClickTimes = 0;

    // 执行完引导需要取消点击锁.
	public void ResetLockClickTime()
	{
		// For example, two sets and one reset leave the count at 1 and the mark shown; a second
		// reset reaches 0 and hides it.
		--ms_iSetLockClickTimes;
		if (ms_iSetLockClickTimes <= 0)
		{
			m_fLockClickTime = -ms_fLockClickTime;
			m_goMark.SetActive(false);
		}
	}

    // 设置引导中锁定场景里点击操作，防止没点中回报引导失败.
	public void SetLockClickTime()
	{
		// A count pushed below zero by extra resets is clamped to 0 before this lock is counted.
		if (ms_iSetLockClickTimes < 0)
		{
            ms_iSetLockClickTimes = 0;
        }

		++ms_iSetLockClickTimes;
        m_fLockClickTime = Time.time;
        m_goMark.SetActive(true);
    }
	
	void OnDestroy()
    {
    }

    void Update()
    {
        // 引导中锁定时间内需要锁着.
        if (Singleton<DataCenter>.Ins.m_GuideData != null && Singleton<DataCenter>.Ins.m_GuideData._SubGuides.Count > 0)
        {
            if (m_goMark.activeSelf == false && Time.time - m_fLockClickTime < ms_fLockClickTime)
            {
                m_goMark.SetActive(true);
            }
        }

        // 引导时锁住很久没引导完成，要取消掉锁点击.
        if (Time.time - m_fLockClickTime > ms_fLockClickTime)
        {
            if (Singleton<DataCenter>.Ins.m_GuideData != null && Singleton<DataCenter>.Ins.m_GuideData._SubGuides.Count > 0)
            {
                if(m_goMark != null && m_goMark.activeSelf == true)
                    m_goMark.SetActive(false);
            }
        }
    }
}
