/*
 * Dialog panel for a level event. upatetalkUI stores the event config, builds the speaker's
 * animation under the left or right root, and starts a typewriter coroutine. The first click on bg
 * reveals the full text; a click after that closes the panel. If no one clicks, the coroutine
 * closes it 2 seconds after the last character. close tells combat logic (UI_Fini_Dialog) and
 * listeners (Dialog_Finish) the dialog id, then destroys the panel. upatetalkUI must run before
 * Start, since Start plays "idle" on the animator it creates.
 */
using System.Collections;
using UnityEngine;

public class LevelTalkBlockPanelScript : MonoBehaviour
{
	public GameObject actorRoot;
	public GameObject actorRightRoot;
	protected DBAnimator _animator;
	public UIFont font25;
	public UIFont font50;
	public UIFont font75;
	public UILabel contentText;
	public GameObject bg;
    protected string _currentFilename = string.Empty;
    protected EventBaseConfig _currEc;
    protected bool isfinishedShow = false;

    protected void Awake()
    {
        // The click handler goes on bg, so the whole background serves as the advance and close
        // button.
        UIEventListener.Get(bg).onClick = OnClickOnGO;
    }

    public void upatetalkUI(EventBaseConfig ec)
    {
        _currEc = ec;
        updateAnimator(ec);
        updateText(ec);
    }

    public void ForceClose()
    {
        close();
    }

    protected virtual void close()
    {
        // Needs _currEc, so ForceClose before upatetalkUI would throw here.
        ClientLogic.Ins.SendEventToLogic(CombatEvent.UI_Fini_Dialog, _currEc.iID, null);
        Singleton<NotificationMG>.Ins.Broadcast<int>(AllEvent.Dialog_Finish, _currEc.iID);
        CancelInvoke();
        Destroy(gameObject);
    }

    protected void OnClickOnGO(GameObject go)
    {
        if (isfinishedShow)
        {
            close();
            return;
        }
        // This only stops the typewriter because it was started by name. It also cancels the
        // 2-second auto-close inside that coroutine.
        StopCoroutine("startDisplayText");
        string txt = _currEc.TextContent();
        contentText.text = txt;
        // The next click now closes the panel.
        isfinishedShow = true;
    }

    protected void updateText(EventBaseConfig ec)
    {
        // Only sizes 25, 50 and 75 change the font; other values keep the label's current font.
        switch (ec.iFontSize)
        {
            case 25:
                contentText.font = font25;
                break;
            case 50:
                contentText.font = font50;
                break;
            case 75:
                contentText.font = font75;
                break;
            default:
                break;
        }
        contentText.color = _currEc.TextColor();
        isfinishedShow = false;
        // Started by string so OnClickOnGO can stop it with StopCoroutine("startDisplayText").
        StartCoroutine("startDisplayText");
    }

    protected IEnumerator startDisplayText()
    {
        string txt = _currEc.TextContent();
        contentText.text = string.Empty;
        yield return null;
        int i = 0;
        int count = txt.ToCharArray().Length;
        char[] tempstr = txt.ToCharArray();
        while (i < count)
        {
            // About one character per 0.01 s, but no faster than one per frame.
            yield return new WaitForSeconds(0.01f);
            contentText.text += tempstr[i];
            // A backslash and the character after it are added in the same step.
            if (tempstr[i] == '\\')
            {
                i++;
                contentText.text += tempstr[i];
            }
            else if (tempstr[i] == '[')
            {
                // A bracketed tag is copied through its closing ']' in one step, so "[ff0000]Hi"
                // shows the whole colour tag at once and then types H and i.
                while (tempstr[i] != ']')
                {
                    i++;
                    contentText.text += tempstr[i];
                }
            }
            i++;
        }
        isfinishedShow = true;
        // Auto-close happens 2 s after the text is complete, unless a click stopped this coroutine
        // first.
        yield return new WaitForSeconds(2f);
        close();
    }

    protected virtual void updateAnimator(EventBaseConfig ec)
    {
        // "leader" draws the first player actor from its origin data at unit scale, rather than
        // loading an animation file.
        if (ec.FileName == "leader")
        {
			int actorId = Singleton<DataCenter>.Ins.m_CombatData.m_PlayerActorIds[0];
			iCombatInstance instance =  new UIPlayerCreator().CreateIns(Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[actorId]._OriginDatas, actorRoot.transform);
			_animator = instance.transform.GetComponentInChildren<DBAnimator>();
			_animator.transform.localScale = new Vector3(1f, 1f, 1f);
            return;
        }
		string animatorname = ec.FileName;
		DBAnimationMG.Instance.preloadSkeletonAndAtlas(animatorname, animatorname);
		_animator = DBAnimationMG.Instance.createOneAnimator(animatorname, animatorname);
		float scale = ec.HeadImageScale();
		// iDirection 1 puts the speaker under actorRoot and flips it on x through negative scale;
		// any other value uses actorRightRoot, unflipped.
		if (ec.iDirection == 1) {
			_animator.transform.parent = actorRoot.transform;
			_animator.transform.localScale = new Vector3 (-scale, scale, 1f);
		} else {
			_animator.transform.parent = actorRightRoot.transform;
			_animator.transform.localScale = new Vector3 (scale, scale, 1f);
		}
		_animator.transform.localPosition = new Vector3 (0, 0, -1);

		// Every transform under the animator, inactive ones included by default, moves to the
		// layer named UILayer.
		var trans = _animator.gameObject.GetComponentsInChildren<Transform> ();
		foreach (var item in trans) {
			item.gameObject.layer = LayerMask.NameToLayer("UILayer");
		}
    }

    protected void Start()
    {
		_animator.Play("idle");
    }
}
