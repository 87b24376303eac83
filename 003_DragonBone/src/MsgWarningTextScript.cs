/*
 * Text variant of CombatTextUIScript used for warning messages. It fills the inherited label from
 * a MessageConfig, and once the pop-up tween ends it fades out and optionally drifts upward.
 */
using UnityEngine;

public class MsgWarningTextScript : CombatTextUIScript {
    public bool IsNeedFloat=false;
    public void updateMsgBoxByConfig(MessageConfig msgCfgd)
    {
        textlabel.text = Localization.instance.Get(msgCfgd.MessageContent);
    }

    public void updateMsgBoxByConfig(MessageConfig msgCfgd, string text1)
    {
        // If the localized template has no {1}, text1 is formatted into it. If it has one, text1
        // replaces the template outright.
        if (Localization.instance.Get(msgCfgd.MessageContent).IndexOf("{1}") == -1)
        {
            textlabel.text = string.Format(Localization.instance.Get(msgCfgd.MessageContent), text1);
        }
        else
        {
            textlabel.text = text1;
        }
    }

    public override void willDestroy()
    {
        Destroy(this.gameObject);
    }

    public override void OnFinishedPopup(UITweener uit)
    {
        // Crit text fades over 0.2 s straight away; other types wait 1 s and then fade over 1 s.
        // Both call OnFinishShowed when the fade ends.
        if (_CombatTextType == CombatTextType.Crit)
        {
            TweenAlpha tweenAlpha = TweenAlpha.Begin(this.gameObject, 2 * 0.1f, 1, 0);
            tweenAlpha.onFinished = OnFinishShowed;
        }
        else
        {
            TweenAlpha tweenAlpha = TweenAlpha.Begin(this.gameObject, 1, 1, 0);
            tweenAlpha.delay = 1.0f;
            tweenAlpha.onFinished = OnFinishShowed;
        } 
        // Movement applies only when IsNeedFloat was set. Types other than Dodge, Attack and Cure
        // never move.
        if(!IsNeedFloat)
            return;
        if (_CombatTextType == CombatTextType.Dodge)
        {
            TweenPosition.Begin(this.gameObject, 1, new Vector3(0, 20, 0), new Vector3(0, 50, 0));
        }
        else if (_CombatTextType == CombatTextType.Attack || _CombatTextType == CombatTextType.Cure)
        {
            TweenPosition.Begin(this.gameObject, 1, new Vector3(0, 50, 0));
        }
    }
    
}
