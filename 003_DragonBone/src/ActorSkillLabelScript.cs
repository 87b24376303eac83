/*
 * Shows a skill's localized name and then removes it: a 0.3 s fade in, a 0.6 s hold, a 0.6 s fade
 * out, and finally destruction of the whole game object.
 */
using UnityEngine;

public class ActorSkillLabelScript : MonoBehaviour {

    #region Public Members

    #endregion

    #region Private Members
    public UILabel SkillLabel;
    private int _SkillID;
    #endregion

    #region Const Member

    #endregion

    #region Private Function

    #endregion

    #region Public Function
    public void SetData(int actoruid, int skillid)
    {
        _SkillID = skillid;
        StartFadeInAinim();
    }

    private void StartFadeInAinim()
    {
        // The skill table's Name goes through Localization before it is displayed.
        SkillLabel.text = Localization.instance.Get(Singleton<ConfigMG>.Ins.m_SkillMainTable.GetConfigByKey(_SkillID).Name);
        TweenAlpha tween = TweenAlpha.Begin(SkillLabel.gameObject, 0.3f, 0f, 1f);
        tween.onFinished = OnFadeInAinimFinished;
    }

    private void OnFadeInAinimFinished(UITweener tween)
    {
        Invoke("StartFadeOutAnim", 0.6f);        
    }

    private void StartFadeOutAnim()
    {
        TweenAlpha tween = TweenAlpha.Begin(SkillLabel.gameObject, 0.6f, 1f, 0f);
        tween.onFinished = OnFadeOutAnimFinished;
    }

    private void OnFadeOutAnimFinished(UITweener tween)
    {
        Destroy(this.gameObject);
    }
    #endregion
}
