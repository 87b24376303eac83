/*
 * Animates one floating combat number or label: on enable it shrinks from double size and fades
 * in, and when the scale tween ends it fades out over one second and destroys its own GameObject.
 * showCombatText picks the font, text and position and records the type. The popup-finished
 * handler reads that type to choose the drift path, so showCombatText must be called before the
 * 0.2 second scale tween ends.
 */
using UnityEngine;

public class CombatTextUIScript : MonoBehaviour
{
    public UILabel textlabel;
    public TweenScale twScale;
    public TweenAlpha twAlpha;

    public OnFinishedShow delOnFinished;

    public UIFont cureFont;
    public UIFont hurtFont;

    protected CombatTextType _CombatTextType;

    public void Awake()
    {
        // Chains the fade-out and drift stage onto the end of the scale-in tween.
        twScale.onFinished = OnFinishedPopup;
    }

    public void OnEnable()
    {
        gameObject.transform.localScale = new Vector3(2, 2, 1);
        twScale.Reset();
        twScale.Play(true);
        twScale.from = new Vector3(2, 2, 1);
        twScale.to = new Vector3(1,1,1);
        twScale.duration = 0.2f;

        if(twAlpha != null)
        {
            twAlpha.Reset();
            twAlpha.Play(true);
            twAlpha.from = 0f;
            twAlpha.to = 1f;
            twAlpha.duration = 0.1f;
        }

    }

    public virtual void OnFinishedPopup(UITweener uit)
    {
        
        if (_CombatTextType == CombatTextType.Crit)
        {
            TweenAlpha.Begin(gameObject, 1.0f, 1.0f, 0.0f).onFinished = OnFinishShowed;
        }
        else
        {
            TweenAlpha.Begin(gameObject, 1.0f, 1.0f, 0.0f).onFinished = OnFinishShowed;
        }

        if (_CombatTextType == CombatTextType.Dodge)
        {  
            // Dodge text starts at y 20, matching the position showCombatText gives it, and rises
            // to y 50 over half a second; Crit text gets no movement.
            TweenPosition.Begin(gameObject, 0.5f, new Vector3(0, 20, 0), new Vector3(0, 50, 0));
        }
        else if (_CombatTextType == CombatTextType.Attack || _CombatTextType == CombatTextType.Cure)
        {
            TweenPosition.Begin(gameObject, 0.5f, new Vector3(0, 50, 0));
        }

    }


	public void showCombatText(string text, CombatTextType textType)
	{
		
		if(textType == CombatTextType.Cure)
		{
			textlabel.font = cureFont;
		}
		else if (textType == CombatTextType.Attack)
		{
			textlabel.font = hurtFont;
		}
		
		if(textType != CombatTextType.Dodge)
			textlabel.text = text;
		else
		{
			transform.localPosition = new Vector3(0f, 20f, 0f);
		}
		
		if(textType == CombatTextType.Crit)
		{
			Vector3 pos = transform.localPosition;
			transform.localPosition = new Vector3(pos.x, pos.y, pos.z - 1300);
		}
		
		_CombatTextType = textType;
	}

    public void OnFinishShowed(UITweener uit)
    {
        // Destroy self GameObject
        Destroy(gameObject);

    }
    
    public virtual void willDestroy()
    {
    }



}
