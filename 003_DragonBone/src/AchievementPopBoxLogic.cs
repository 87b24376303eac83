/*
 * Shows an achievement name as a popup that fades in through the attached TweenAlpha, then starts
 * a second alpha tween after a 1.5 second delay. When that tween ends, it invokes onFinishedPlay
 * and destroys itself. Destroying it also closes the first alert in AlertMsgData.
 */
using UnityEngine;

public class AchievementPopBoxLogic : MonoBehaviour
{
    public delegate void OnFinishedPlay();
	
    TweenAlpha _tweenAlpha;

    public UILabel _achieveName;

    /// <summary>
    /// AchievementControllerMG sets this so the end of one popup shows the next queued one.
    /// </summary>
    public OnFinishedPlay onFinishedPlay;
    void Awake()
    {
        
    }

    public virtual void OnDestroy()
    {
        BaseMonoMG<AlertMsgData>.Ins.CloseFristAlert();
    }

    // Use this for initialization
    public virtual void Start()          
    {
        _tweenAlpha = GetComponent<TweenAlpha>();
        _tweenAlpha.enabled = false;
        _tweenAlpha.from = 0f;
        _tweenAlpha.to = 1f;
        _tweenAlpha.Reset();
        _tweenAlpha.Play(true);
        // The handler is assigned after Play, so it fires when this fade-in completes.
        _tweenAlpha.onFinished = OnFinish;
    }

    void OnFinish(UITweener tween)
    {
        TweenAlpha tweenAlpha = TweenAlpha.Begin(gameObject,1f, 1f, 0f);
        tweenAlpha.delay = 1.5f;
        tweenAlpha.onFinished = OnFinishShowed;
    }

    void OnFinishShowed(UITweener tween)
    {
        // Runs the callback before Destroy, so the next popup is created while this one is still
        // alive.
        if (onFinishedPlay != null)
        {
            onFinishedPlay();
        }
        Destroy(gameObject);
    }

    // Update is called once per frame
    void Update()        
    {

    }
}
