/*
 * Singleton that ties OnClickRectMG's lifetime to its own, owns the current main guide, and
 * forwards click-lock requests to the GuideMarkPanel in the scene. Init hooks the press callback,
 * and Release unhooks it and releases the current main guide. Each lock or unlock call looks the
 * panel up by object name and does nothing if it is absent.
 */
using UnityEngine;

public class GuideMG : Singleton<GuideMG>
{
    // 主线引导.
    private MainGuide _MainGuide
    {
        get;
        set;
    }

    // 引导锁定点击够久.
    public static float ms_fLockClickTime = 5.0f;
    public float m_fLockClickTime = -ms_fLockClickTime;


    // 初始化.
    public void Init()
    {
        Singleton<OnClickRectMG>.Ins.Init();
    }

    // 卸载.
    public void Release()
    {
        if (_MainGuide != null)
        {
            _MainGuide.Release();
        }

        Singleton<OnClickRectMG>.Ins.Release();
    }

    // 开启主线引导.
    public void CreateMainGuide(int iGuideID)
    {
        // An ID of 0 means start from the first guide, read from the FirstMainGuideID setting;
        // int.Parse throws if that value is not an integer.
        if (iGuideID == 0)
        {
			// 取到第一个引导ID.
            string FirstMainGuideID = Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("FirstMainGuideID").Value;
            iGuideID = int.Parse(FirstMainGuideID);
        }

        _MainGuide = MainGuide.CreateMainGuide(iGuideID);
    }

    // 直接结束主线.
    public void FinishMainGuide()
    {
        // CreateMainGuide must have run first, since _MainGuide is used here without a null check.
        _MainGuide.FinishMainGuide(null);
    }


    // 执行完引导需要取消点击锁.
    public void ResetLockClickTime()
    {
        GameObject Obj = GameObject.Find("GuideMarkPanel");
        if (Obj == null)
        {
            return;
        }
        // Each call caches the panel it found, overwriting the field.
        m_kGuideMarkPanel = Obj.GetComponent<GuideMarkPanel>();
        if (m_kGuideMarkPanel != null)
        {
            m_kGuideMarkPanel.ResetLockClickTime();
        }
    }

    // 设置引导中锁定场景里点击操作，防止没点中回报引导失败.
    public void SetLockClickTime()
    {
        GameObject Obj = GameObject.Find("GuideMarkPanel");
        if (Obj == null)
        {
            return;
        }
        m_kGuideMarkPanel = Obj.GetComponent<GuideMarkPanel>();
        if (m_kGuideMarkPanel != null)
        {
            m_kGuideMarkPanel.SetLockClickTime();
        }
    }

    private GuideMarkPanel	m_kGuideMarkPanel;
}
