/*
 * Drives one training slot as a small state machine. The state decides the prompt text and whether
 * the lock icon shows, and a click dispatches to the handler for that state. Every slot starts
 * Empty; clicking a locked slot makes it Empty, and clicking an empty one opens a configured
 * panel.
 */
using UnityEngine;

public class NewbieTrainingItemLogic : MonoBehaviour
{
    /// 当前文本提示
    public UILabel textNotice;
    /// <summary>
    /// 上锁的表示
    /// </summary>
    public GameObject Lock;
    /// <summary>
    /// 当前的状态
    /// </summary>
    TrainingItemState currentState;
    /// <summary>
    /// 文本提示
    /// </summary>
    string[] notice = new string[5];

    /// <summary>
    /// Only indices 1 to 4 are filled, and SetCurrentState reads 2 to 4.
    /// </summary>
    void Awake()
    {
        notice[1] = "点击解锁";
        notice[2] = "点击选择英雄进行训练";
        notice[3] = "点击结束训练";
        notice[4] = "点击领取经验";
    }

    void Start()
    {
        SetCurrentState(TrainingItemState.Empty);
    }

    /// <summary>
    /// 状态设定
    /// </summary>
    /// <param name="state"></param>
    void SetCurrentState(TrainingItemState state)
    {
        currentState = state;
        
        // The lock is hidden first so only the Lock state shows it; that state leaves the prompt
        // text as it was.
        Lock.SetActive(false);
        switch (currentState)
        {
            case TrainingItemState.Lock :
                Lock.SetActive(true);
                break;
            case TrainingItemState.Empty:
                textNotice.text = notice[2];
                break;
            case TrainingItemState.Training:
                textNotice.text = notice[3];
                break;
            case TrainingItemState.Finish:
                textNotice.text = notice[4];
                break;

            default :
                break;            
        }
    }



    /// <summary>
    /// 总的入口，当被点击的时候
    /// </summary>
    void OnClick()
    {
        // OnClick is the NGUI click message for this object.
        switch (currentState)
        {
            case TrainingItemState.Lock:
                OnLockClick();
                break;
            case TrainingItemState.Empty:
                OnEmptyClick();
                break;
            case TrainingItemState.Training:
                OnTrainingClick();
                break;
            case TrainingItemState.Finish:
                OnFinishClick();
                break;
            default:
                break;
        }
    }

    void OnEmptyClick()
    {
        // s_entrance is set before the jump, and the jump is skipped when PanelJumpMG has no
        // instance.
        HeroStorage.s_entrance = 1;
        if (Singleton<PanelJumpMG>.Ins != null)
            Singleton<PanelJumpMG>.Ins.JumpByConfigID(360200007);
    }

    void OnLockClick()
    {
        SetCurrentState(TrainingItemState.Empty);
    }

    void OnTrainingClick()
    {
    }

    void OnFinishClick()
    {
    }

    void SecondConfirmOpenLock()
    {

    }

	
    // Update is called once per frame
    void Update()
    {
	    
    }
}
