using UnityEngine;

/// <summary>
/// Head-up blood bar of a combat actor (prefab Prefab/UI/Combat/ActorHUD): background and
/// foreground sprites and the attack type icon. The HUD object stays active for the texts and the
/// experience bar hung under it while the bar itself is hidden.
/// </summary>
public class ActorBloodUIScript : MonoBehaviour
{
    public UISprite background;
    public UISprite foreground;
    public UISprite m_sptAttackTypeImg;
    public int UID;

    // The foreground's width at full blood; the bar shrinks it like a slider.
    private float _fullWidth = -1f;

    void Awake()
    {
        if (foreground != null)
            _fullWidth = foreground.transform.localScale.x;
    }

    public void showHud()
    {
        SetBarVisible(true);
    }

    public void hideHud()
    {
        SetBarVisible(false);
    }

    /// <summary>
    /// Shows the blood left as a fraction of the bar (0..1).
    /// </summary>
    public void displayBloodChange(float rate)
    {
        if (foreground == null)
            return;
        if (_fullWidth < 0)
            _fullWidth = foreground.transform.localScale.x;
        Vector3 scale = foreground.transform.localScale;
        scale.x = _fullWidth * Mathf.Clamp01(rate);
        foreground.transform.localScale = scale;
    }

    private void SetBarVisible(bool visible)
    {
        if (background != null)
            background.enabled = visible;
        if (foreground != null)
            foreground.enabled = visible;
        if (m_sptAttackTypeImg != null)
            m_sptAttackTypeImg.enabled = visible;
    }
}
