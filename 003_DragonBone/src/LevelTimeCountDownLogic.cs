/*
 * Level countdown label driven by the shared CombatData.TimeCountDownInSec. The public
 * StartTimeCountDown sets the time and the actor to watch, shows the object, restarts the label
 * tweens and restarts the coroutine by name. The coroutine subtracts one each second, shows the
 * last 10 seconds in red with a bounce, and sends Level_Failed when the count drops below 1.
 * OnActorDie can hide the object, which ends the coroutine before it fails the level.
 */
using System.Collections;
using UnityEngine;

public class LevelTimeCountDownLogic : MonoBehaviour
{
    public UILabel TimeCountDownLabel;
    public TweenScale LabelScaleAnim;
    public TweenAlpha LabelAlphaAnim;
    private int _ActorId;
    private bool _IsDisableOnDie;

    private void Start()
    {
    }

    private IEnumerator StartTimeCountDown()
    {
        TimeCountDownLabel.text = UnityUtility.GetFormatedTimeCountStringNoHour((int)Singleton<DataCenter>.Ins.m_CombatData.TimeCountDownInSec);

        // Starting at 12: 12 is shown, then 11 in plain text, then 10 down to 0 in red with a
        // bounce. The loop exits at 0 after 12 seconds.
        while (Singleton<DataCenter>.Ins.m_CombatData.TimeCountDownInSec >= 1f)
        {
            yield return new WaitForSeconds(1f);
            // The shared CombatData value itself is decremented, so anything else that writes it
            // changes the remaining time.
            --Singleton<DataCenter>.Ins.m_CombatData.TimeCountDownInSec;
            if (Singleton<DataCenter>.Ins.m_CombatData.TimeCountDownInSec > 10)
            {
                TimeCountDownLabel.text = UnityUtility.GetFormatedTimeCountStringNoHour((int)Singleton<DataCenter>.Ins.m_CombatData.TimeCountDownInSec);
            }
            else
            {
                TimeCountDownLabel.text = "[ff0000]" + UnityUtility.GetFormatedTimeCountStringNoHour((int)Singleton<DataCenter>.Ins.m_CombatData.TimeCountDownInSec) + "[-]";
                PlayBounceInAnim();
            }
        }
        TimeCountDownLabel.text = "[ff0000]" + UnityUtility.GetFormatedTimeCountStringNoHour((int)Singleton<DataCenter>.Ins.m_CombatData.TimeCountDownInSec) + "[-]";

        // Reached only if the object stays active until the count is below 1.
        ClientLogic.Ins.SendEventToLogic(CombatEvent.Level_Failed);
    }

    private void ResetLabelAnim()
    {
        LabelScaleAnim.Reset();
        LabelAlphaAnim.Reset();
        LabelScaleAnim.Play(true);
        LabelAlphaAnim.Play(true);
    }

    private void PlayBounceInAnim()
    {
        LabelScaleAnim.method = UITweener.Method.BounceIn;
        // BounceIn from scale 20 to 35, restarted every red second.
        LabelScaleAnim.from = new Vector3(20, 20, 1);
        LabelScaleAnim.to = new Vector3(35, 35, 1);

        LabelScaleAnim.Reset();
        LabelScaleAnim.Play(true);
    }

    public void OnActorDie(int actorId)
    {
        if (!_IsDisableOnDie)
        {
            // Without disable-on-die, only an actorId of 0 hides the label; with it, only the
            // actor passed to StartTimeCountDown does.
            if (0 == actorId)
            {
                // Deactivating the GameObject stops its coroutines, so Level_Failed is not sent.
                this.gameObject.SetActive(false);
            }
        }
        else if (actorId == _ActorId)
        {
            this.gameObject.SetActive(false);
        }
    }

    public void StartTimeCountDown(int timeLeftInSec, int actorId, bool isDisableOnDie)
    {
        Singleton<DataCenter>.Ins.m_CombatData.TimeCountDownInSec = timeLeftInSec;
        _ActorId = actorId;
        _IsDisableOnDie = isDisableOnDie;
        // Activated before StartCoroutine, since a coroutine can't start on an inactive
        // GameObject.
        this.gameObject.SetActive(true);
        ResetLabelAnim();
        // Stops any countdown already running, so two don't decrement the shared value at once.
        StopCoroutine("StartTimeCountDown");
        StartCoroutine("StartTimeCountDown");
    }
}
