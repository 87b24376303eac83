// Stand-in for NGUI (a locally modified 2.x), written from the game's calls: SpringPosition, pulls its object's local position to target and calls onFinished on arrival.
using UnityEngine;

public class SpringPosition : MonoBehaviour
{
    public delegate void OnFinished(SpringPosition spring);

    public Vector3 target = Vector3.zero;
    public float strength = 10f;
    public bool ignoreTimeScale = false;
    public OnFinished onFinished;

    float mLastTime = -1f;

    void OnEnable()
    {
        mLastTime = -1f;
    }

    void Update()
    {
        float now = Time.realtimeSinceStartup;
        float delta = ignoreTimeScale ? (mLastTime < 0f ? 0f : now - mLastTime) : Time.deltaTime;
        mLastTime = now;

        // Covers the share 1 - e^(-strength * t) of the remaining distance each frame.
        Vector3 pos = transform.localPosition;
        Vector3 next = pos + (target - pos) * (1f - Mathf.Exp(-strength * delta));
        if ((target - next).sqrMagnitude < 0.0001f)
        {
            transform.localPosition = target;
            enabled = false;
            if (onFinished != null)
                onFinished(this);
        }
        else
        {
            transform.localPosition = next;
        }
    }
}
