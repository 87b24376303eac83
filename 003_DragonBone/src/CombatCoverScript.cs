/*
 * Flashes a cover over combat: the child panel starts transparent, and each Level_Combat_Cover
 * notification makes it opaque and fades its alpha to zero over one second.
 */
using UnityEngine;
using Holoville.HOTween;

public class CombatCoverScript : MonoBehaviour
{
    UIPanel panel;
    private void Awake()
    {
        panel = GetComponentInChildren<UIPanel>();
        panel.alpha = 0f;
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.Level_Combat_Cover, _OnCover);
    }

    private void OnDestroy()
    {
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Level_Combat_Cover, _OnCover);
    }

    private void _OnCover()
    {
        panel.alpha = 1f;
        HOTween.To(panel, 1f, "alpha", 0);
    }
}
