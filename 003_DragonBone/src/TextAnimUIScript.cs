/*
 * Animates a floating text label: each time it is enabled, it restarts a 0.5 s rise of 50 units
 * with a 0.1 s fade-in, then starts a further alpha tween when the rise finishes and destroys the
 * object once that ends.
 */
using UnityEngine;
public class TextAnimUIScript : MonoBehaviour {

	public UILabel textlabel;
	public TweenPosition twPos;
	public TweenAlpha twAlpha;
	
	public void Awake()
	{
		this.twPos.onFinished = this.OnFinishedPopup;
	}
	
	public void OnEnable()
	{
		twPos.Reset();
		twPos.Play( true);
        twPos.from = new Vector3(0, 0, 0);
        twPos.to = new Vector3(0, 50, 0);
		twPos.duration = 0.5f;
		if (twAlpha != null) {
			twAlpha.Reset();
			twAlpha.Play(true);
			
			twAlpha.from = 0;
			twAlpha.to = 1;
			
			twAlpha.duration = 0.1f;
		}
		

	}

	public void OnFinishedPopup(UITweener uit)
	{
		
		UITweener tweener = TweenAlpha.Begin( this.gameObject, 1.0f, 1.0f, 0 );
		tweener.onFinished = this.OnFinishShowed;
	}
	
	public void OnFinishShowed(UITweener uit)
	{
		DestroyObject(gameObject);
	}

}
