// Stand-in for NGUI (a locally modified 2.x), written from the game's calls: UICheckbox, a check box (a radio button
// when radioButtonRoot is set) that tells onStateChange and sends functionName to eventReceiver when it changes.
using UnityEngine;

public class UICheckbox : MonoBehaviour
{
    public delegate void OnStateChange(bool state);

    public UISprite checkSprite;
    public bool startsChecked = true;
    // Check boxes under the same root are one radio group: checking one unchecks the others.
    public Transform radioButtonRoot;
    public GameObject eventReceiver;
    public string functionName = "OnActivate";
    public OnStateChange onStateChange;

    bool mChecked = true;
    bool mStarted;

    public bool isChecked
    {
        get { return mStarted ? mChecked : startsChecked; }
        set
        {
            // A radio button is unchecked only by checking another one of its group.
            if (radioButtonRoot == null || value || !mStarted)
                Set(value);
        }
    }

    void Start()
    {
        mStarted = true;
        mChecked = !startsChecked;
        Set(startsChecked);
    }

    void OnClick()
    {
        if (enabled)
            isChecked = !isChecked;
    }

    void Set(bool state)
    {
        if (!mStarted)
        {
            startsChecked = state;
            if (checkSprite != null)
                checkSprite.alpha = state ? 1f : 0f;
            return;
        }
        if (mChecked == state)
            return;

        if (radioButtonRoot != null && state)
        {
            foreach (UICheckbox cb in radioButtonRoot.GetComponentsInChildren<UICheckbox>(true))
            {
                if (cb != this && cb.radioButtonRoot == radioButtonRoot)
                    cb.Set(false);
            }
        }

        mChecked = state;
        if (checkSprite != null)
            checkSprite.alpha = state ? 1f : 0f;
        if (onStateChange != null)
            onStateChange(state);
        if (eventReceiver != null && !string.IsNullOrEmpty(functionName))
            eventReceiver.SendMessage(functionName, state, SendMessageOptions.DontRequireReceiver);
    }
}
