using UnityEngine;

/// <summary>
/// 资源更新界面: shows the step of the version check / download, its progress, the version and
/// size being fetched, and opens the notice, wifi and failure popups of the update.
/// </summary>
public class UpdatePanelScript : MonoBehaviour
{
    public UILabel InstructLabel;
    public GameObject ProgressNode;
    public UISlider ProgressSlider;
    public UILabel PercentLabel;
    public UILabel VersionLabel;
    public UILabel SizeLabel;

    /// <summary>
    /// Texts of the steps passed to showInstruct: 0 start, 1 checking the version, 2 downloading,
    /// 3 already the newest, 4 failed, 5 finished.
    /// </summary>
    private static readonly string[] s_Instructs =
    {
        "正在初始化...",
        "正在检查版本...",
        "正在下载更新...",
        "已是最新版本",
        "更新失败",
        "更新完成",
    };

    private const string c_PrefabPath = "ReservedResource/Prefab/Update/";

    public void showInstruct(int step)
    {
        if (InstructLabel != null && step >= 0 && step < s_Instructs.Length)
        {
            InstructLabel.text = s_Instructs[step];
        }
    }

    /// <summary>
    /// Progress of one download.
    /// </summary>
    public void UpdatePercent(float progress, int subType)
    {
        UpdatePercent(progress, 0, 1);
    }

    /// <summary>
    /// Progress of file index (0-based, itself at progress) out of count files, e.g. file 1 of 2
    /// at 0.5 shows 75%.
    /// </summary>
    public void UpdatePercent(float progress, int index, int count)
    {
        float percent = (count > 0) ? Mathf.Clamp01((index + progress) / count) : 1f;
        if (ProgressNode != null)
        {
            ProgressNode.SetActive(true);
        }
        if (ProgressSlider != null)
        {
            ProgressSlider.sliderValue = percent;
        }
        if (PercentLabel != null)
        {
            PercentLabel.text = ((int)(percent * 100)).ToString() + "%";
        }
    }

    /// <summary>
    /// Total size in bytes of what is being downloaded.
    /// </summary>
    public void UpdateProcess(int fileSize)
    {
        if (SizeLabel != null)
        {
            SizeLabel.text = (fileSize >= 1024 * 1024)
                ? (fileSize / (1024f * 1024f)).ToString("0.00") + "MB"
                : (fileSize / 1024f).ToString("0.00") + "KB";
        }
    }

    public void Updateversion(string version)
    {
        if (VersionLabel != null)
        {
            VersionLabel.text = version;
        }
    }

    public void HideProgressNode()
    {
        if (ProgressNode != null)
        {
            ProgressNode.SetActive(false);
        }
    }

    /// <summary>
    /// 请下载最新版本客户端: the client is too old to update in place.
    /// </summary>
    public void ShowNoticePrefab()
    {
        AddPopup("CheckVersionNoticePanel");
    }

    public void ShowUpdateFailedPrefab()
    {
        AddPopup("UpdateFailedPanel");
    }

    /// <summary>
    /// Asks before downloading over a carrier network; the answer goes back to updateLogic.
    /// </summary>
    public void ShowWifiNotificationPrefab(DynamicResourceMG updateLogic)
    {
        GameObject popup = AddPopup("UpdateWifiNotificationPanel");
        UpdateWifiNotificationPanelLogic logic = (popup != null) ? popup.GetComponent<UpdateWifiNotificationPanelLogic>() : null;
        if (logic != null)
        {
            logic.UpdateLogic = updateLogic;
        }
    }

    private GameObject AddPopup(string prefabName)
    {
        GameObject prefab = Resources.Load(c_PrefabPath + prefabName) as GameObject;
        if (prefab == null)
        {
            DebugEx.Error("Can't load " + c_PrefabPath + prefabName);
            return null;
        }
        GameObject parent = (transform.parent != null) ? transform.parent.gameObject : gameObject;
        return NGUITools.AddChild(parent, prefab);
    }
}
