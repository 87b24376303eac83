/*
 * Sets the reward title label to a localized string when the component starts; the two time labels
 * are not written here.
 */
using UnityEngine;

public class ActivityChildItem : MonoBehaviour
{
    public UILabel activityRewardTitle;
    public UILabel noonTime;
    public UILabel nightTime;

    // Use this for initialization
    void Start()
    {
        setPanelLabel();
    }

    private void setPanelLabel()
    {
        activityRewardTitle.text = Localization.instance.Get("prefabs_12_01");
    }
}
