// Stand-in for NGUI (a locally modified 2.x), written from the game's calls: UISlider, a 0..1 bar whose foreground
// is stretched (or filled) to the value, telling onValueChange of each value set (the count box's typed count
// sets it and has its change skip the mapping back, once; its add button sets the end where the bar may stand).
using UnityEngine;

public class UISlider : MonoBehaviour
{
    public delegate void OnValueChange(float val);

    public Transform foreground;
    public OnValueChange onValueChange;

    float mValue = 1f;
    bool mHasFullScale;
    Vector3 mFullScale;

    public float sliderValue
    {
        get { return mValue; }
        set
        {
            mValue = Mathf.Clamp01(value);
            ShowValue();
            if (onValueChange != null)
                onValueChange(mValue);
        }
    }

    void Start()
    {
        ShowValue();
    }

    void ShowValue()
    {
        if (foreground == null)
            return;
        UISprite sprite = foreground.GetComponent<UISprite>();
        if (sprite != null && sprite.type == UISprite.Type.Filled)
        {
            sprite.fillAmount = mValue;
            return;
        }
        if (!mHasFullScale)
        {
            mHasFullScale = true;
            mFullScale = foreground.localScale;
        }
        foreground.localScale = new Vector3(mFullScale.x * mValue, mFullScale.y, mFullScale.z);
    }
}
