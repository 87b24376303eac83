/*
 * Shows a mop-up countdown that starts at 20 and drops by one each second, calling
 * onMopupAnimFinished at zero while the panel stays open. Start wires both buttons and schedules
 * the ticks; either button closes the panel through UnshowSelf, and the VIP button then opens the
 * charge panel.
 */
using UnityEngine;

/// <summary>
/// 关卡扫荡进度条显示界面。
/// </summary>
public class LevelMopupProgressPanelLogic : MonoBehaviour 
{
    /// <summary>
    /// 扫荡过程执行完毕 Delegate；
    /// </summary>
    public delegate void OnMopupAnimFinished();

    public OnMopupAnimFinished onMopupAnimFinished;

    public GameObject VIPBtn;
    public GameObject CanncelBtn;
    public UILabel TimeCountdownLabel;
    public UILabel MopupWaiteLabel;
    public UILabel MopupVIPLabel;

    private int AnimDuration = 20;

    void Start()
    {
        UIEventListener.Get(VIPBtn).onClick = OnVIPBtnClicked;
        UIEventListener.Get(CanncelBtn).onClick = OnCanncelBtnClicked;

        TimeCountdownLabel.text = AnimDuration.ToString();

        InvokeRepeating("TimeCountDown", 1f, 1f);
    }

    private void TimeCountDown()
    {
        AnimDuration--;

        TimeCountdownLabel.text =AnimDuration.ToString();

        // Stopping the repeating call at zero makes the delegate fire once; with no subscriber
        // nothing else happens.
        if (AnimDuration == 0)
        {
            CancelInvoke("TimeCountDown");

			//扫荡成功了，当前父级界面不需要隐藏
            //监听委托
            if (onMopupAnimFinished != null)
            {
                onMopupAnimFinished();
            }
        }
    }

    private void OnVIPBtnClicked(GameObject go)
    {
        UnshowSelf();

        UiFactory.Ins.ShowModalUI(UiPrefabName.ChargePanel, false,UIEffectType.SwitchIn);
    }

    private void OnCanncelBtnClicked(GameObject go)
    {
        UnshowSelf();
    }

    public void UnshowSelf()
    {
        // Cancelling before hiding keeps a closed panel from ticking on and calling
        // onMopupAnimFinished later.
        CancelInvoke("TimeCountDown");
        UiFactory.Ins.UnshowUI(gameObject, UIEffectType.None);        
    }    
}
