/*
 * Shows or hides a highlight child that is created from prefabShine the first time it is needed
 * and kept in shineSprite, one per slot. OnSlotShine toggles that child. OnIntoBagShine shows it
 * and plays a one-shot alpha fade from 1 to 0, then hides it when the tween finishes.
 * OnSlotHighLight acts like a radio group: it lights this slot and dims the other slots under
 * radioButtonRoot.
 */
using UnityEngine;

public class PlayerUISlotShine : MonoBehaviour {
	public GameObject prefabShine;
	public Transform radioButtonRoot;
	
	GameObject shineSprite;
	
	
	TweenAlpha _tweenAlpha;
	
	public void OnSlotShine(bool isShine){
		if(isShine)
		{
			if (shineSprite == null) {
				shineSprite = NGUITools.AddChild (gameObject, prefabShine, true);
				UISprite sprite = shineSprite.GetComponentInChildren<UISprite>();
				// Depth is set only when the child is first created, so it stays 7 or 5 depending
				// on which method created it first.
				sprite.depth = 7;
			}
			else {
				NGUITools.SetActive(shineSprite, true);
			}
		}
		else
		{
			if(shineSprite !=null)
			{
				NGUITools.SetActive(shineSprite, false);	
			}
		}
	}
	
	public void OnIntoBagShine()
	{
		if (shineSprite == null) {
			shineSprite = NGUITools.AddChild (gameObject, prefabShine, true);
			UISprite sprite = shineSprite.GetComponentInChildren<UISprite>();
			sprite.depth = 5;
		}
		else {
			NGUITools.SetActive(shineSprite, true);
		}
		
		
		if(_tweenAlpha== null)
		{
			_tweenAlpha = shineSprite.AddComponent<TweenAlpha>();
		}
		
		_tweenAlpha.duration = 0.1f;
		// Stays disabled until resetTweenPositionAnimation calls Play, so it never runs with
		// half-set values.
		_tweenAlpha.enabled = false;
		_tweenAlpha.style = UITweener.Style.PingPong;
		_tweenAlpha.playTimes = 1;
		_tweenAlpha.isRepeat = false;		
		
		resetTweenPositionAnimation();

	}
	
	void resetTweenPositionAnimation()
	{
		if(_tweenAlpha!=null)
		{
			_tweenAlpha.to = 0.0f;
			_tweenAlpha.from = 1.0f;
			
			_tweenAlpha.Reset();
			_tweenAlpha.Play(true);
			// Assigning here replaces any earlier handler, so repeated calls don't stack
			// callbacks.
			_tweenAlpha.onFinished = OnFinishAnimation;
		}
	}
	
	void OnFinishAnimation(UITweener tween)
	{
		NGUITools.SetActive(shineSprite, false);	
	}
	
	public void OnSlotHighLight(bool state)
	{
		if(radioButtonRoot!= null)
		{
			if(state)
			{
				// Passing true includes inactive children, so hidden slots are switched too.
				PlayerUISlotShine[] allShine = radioButtonRoot.GetComponentsInChildren<PlayerUISlotShine>(true);
				foreach(PlayerUISlotShine shine in allShine)
				{
					if(shine != null)
					{
						// Only other components that share this root are switched off; every other
						// component found, this one included, is switched on.
						if(shine != this && shine.radioButtonRoot == radioButtonRoot)
						{
							shine.OnSlotShine(false);	
							continue;	
						}
						
						shine.OnSlotShine(true);
					}
				}
			}
			else
			{
				PlayerUISlotShine[] allShine = radioButtonRoot.GetComponentsInChildren<PlayerUISlotShine>(true);
				foreach(PlayerUISlotShine shine in allShine)
				{
					if(shine != null)
					{
						shine.OnSlotShine(false);	
					}
				}
			}
		}
	}

	void Start () {
		
	}
	
	void Update () {
		
	}
}
