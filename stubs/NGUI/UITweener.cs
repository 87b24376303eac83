// Stand-in for NGUI (a locally modified 2.x), written from the game's calls: UITweener, the base of the Tween* components.
// An enabled tween moves its factor from 0 to 1 (or back) over duration seconds of game time in Update,
// applies it through Sample, and when it ends calls onFinished.
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
    public enum Method
    {
        Linear,
        EaseIn,
        EaseOut,
        EaseInOut,
        BounceIn,
        BounceOut,
    }

    public enum Style
    {
        Once,
        Loop,
        PingPong,
    }

    public delegate void OnFinished(UITweener tween);

    public Method method = Method.Linear;
    public Style style = Style.Once;
    public float delay = 0f;
    public float duration = 1f;
    // Loop and PingPong run on and on while isRepeat is set; otherwise they stop after playTimes
    // runs (a PingPong run goes there and back).
    public bool isRepeat = true;
    public int playTimes = 1;
    public OnFinished onFinished;

    float mFactor = 0f;
    float mDirection = 1f;
    float mDelayLeft = -1f;
    int mRuns = 0;

    // Plays forward (from to to) or in reverse, from where the tween stands now.
    public void Play(bool forward)
    {
        mDirection = forward ? 1f : -1f;
        mDelayLeft = -1f;
        enabled = true;
    }

    // Plays in the other direction.
    public void Toggle()
    {
        Play(mDirection < 0f);
    }

    // Goes back to the start of the current direction.
    public void Reset()
    {
        mFactor = mDirection > 0f ? 0f : 1f;
        mDelayLeft = -1f;
        mRuns = 0;
        Sample(mFactor);
    }

    void Update()
    {
        float delta = Time.deltaTime;
        if (mDelayLeft < 0f)
            mDelayLeft = delay;
        if (mDelayLeft > 0f)
        {
            mDelayLeft -= delta;
            if (mDelayLeft > 0f)
                return;
            delta = -mDelayLeft;
            mDelayLeft = 0f;
        }

        mFactor += (duration > 0f ? delta / duration : 1f) * mDirection;
        bool finished = false;
        if (style == Style.Once)
        {
            if (mFactor >= 1f || mFactor <= 0f)
            {
                mFactor = Mathf.Clamp01(mFactor);
                finished = true;
            }
        }
        else if (style == Style.Loop)
        {
            if (mFactor > 1f || mFactor < 0f)
            {
                mFactor -= Mathf.Floor(mFactor);
                finished = EndOfRun(mDirection > 0f ? 1f : 0f);
            }
        }
        else
        {
            if (mFactor > 1f)
            {
                mFactor = 2f - mFactor;
                mDirection = -mDirection;
            }
            else if (mFactor < 0f)
            {
                mFactor = -mFactor;
                mDirection = -mDirection;
                finished = EndOfRun(0f);
            }
        }

        Sample(mFactor);
        if (finished)
        {
            enabled = false;
            if (onFinished != null)
                onFinished(this);
        }
    }

    bool EndOfRun(float endFactor)
    {
        if (isRepeat || ++mRuns < playTimes)
            return false;
        mFactor = endFactor;
        return true;
    }

    // Applies the tween at the given factor (0 = from, 1 = to), eased by method.
    void Sample(float factor)
    {
        OnUpdate(Ease(Mathf.Clamp01(factor)));
    }

    float Ease(float f)
    {
        switch (method)
        {
            case Method.EaseIn:
                return f * f;
            case Method.EaseOut:
                return 1f - (1f - f) * (1f - f);
            case Method.EaseInOut:
                return f < 0.5f ? 2f * f * f : 1f - 2f * (1f - f) * (1f - f);
            case Method.BounceIn:
                return 1f - Bounce(1f - f);
            case Method.BounceOut:
                return Bounce(f);
        }
        return f;
    }

    // A ball dropped onto the floor: reaches 1 and bounces back lower three times.
    static float Bounce(float f)
    {
        if (f < 1f / 2.75f)
            return 7.5625f * f * f;
        if (f < 2f / 2.75f)
        {
            f -= 1.5f / 2.75f;
            return 7.5625f * f * f + 0.75f;
        }
        if (f < 2.5f / 2.75f)
        {
            f -= 2.25f / 2.75f;
            return 7.5625f * f * f + 0.9375f;
        }
        f -= 2.625f / 2.75f;
        return 7.5625f * f * f + 0.984375f;
    }

    protected abstract void OnUpdate(float factor);

    // Gets the tween of type T on go (adding one if there is none) and starts it from the beginning.
    protected static T Begin<T>(GameObject go, float duration) where T : UITweener
    {
        T comp = go.GetComponent<T>();
        if (comp == null)
            comp = go.AddComponent<T>();
        comp.style = Style.Once;
        comp.duration = duration;
        comp.mFactor = 0f;
        comp.mDirection = 1f;
        comp.mDelayLeft = -1f;
        comp.mRuns = 0;
        comp.enabled = true;
        return comp;
    }

    // A tween begun with no duration lands on its end value at once.
    protected void EndAtOnce()
    {
        if (duration <= 0f)
        {
            Sample(1f);
            enabled = false;
        }
    }
}
