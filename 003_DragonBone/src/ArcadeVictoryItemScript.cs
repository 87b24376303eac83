/*
 * Animates one stat entry on the arcade victory screen. Awake hides every child widget 20 units
 * below its place, and on the left entry DisplayAnimation fades them up one after another, then
 * slides the whole entry 160 units left. The left entry then broadcasts an event that starts the
 * same reveal on right entries, which broadcast their own event when done. UpdateInformation sets
 * the icons and value shown before or during this.
 */
using UnityEngine;
using System.Collections;
using Holoville.HOTween.Core;
using Holoville.HOTween;

public class ArcadeVictoryItemScript : MonoBehaviour 
{

	public bool isLeft = false;
	public UIWidget[] childs = new UIWidget[5];

	void Awake () 
	{
		foreach(Transform child in transform)
		{
			// Each child's name must parse as an integer from 0 to 4 to index the five-slot array.
			// Any other name throws here.
			int _i = int.Parse(child.name);
			childs[_i] = child.gameObject.GetComponent<UIWidget>();
		}

		Singleton<NotificationMG>.Ins.AddListener(AllEvent.ArcadeVictory_Left_Displayed, _StartRightAnimation);
		_PrepareAnimationLeft();
	}
	
	void OnDestroy()
	{
		Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.ArcadeVictory_Left_Displayed, _StartRightAnimation);
	}

	public void DisplayAnimation()
	{
		_SetAnimation();
	}

	public void UpdateInformation(TypeArcadeIcon typeIcon, int value)
	{
		// Slots 1 and 3 must hold UISprite widgets and slot 4 a UILabel, or these casts throw.
		UISprite iconSpr = (UISprite)childs[1];
		UISprite iconItem = (UISprite)childs[3];
		UILabel label = ((UILabel)childs[4]);

		switch(typeIcon)
		{
			case TypeArcadeIcon.MonsterKilled: 
				iconSpr.spriteName = "layer_69_6";
				iconItem.spriteName = "gebulin_1";
				break;
			case TypeArcadeIcon.GoldEarned: 
				iconSpr.spriteName = "layer_69_8";
				iconItem.spriteName = "icon_gold";
				break;
			case TypeArcadeIcon.ExpEarned: 
				iconSpr.spriteName = "layer_69_8";
				iconItem.spriteName = "icon_exp";
				break;
			case TypeArcadeIcon.ScoreEarned: 
				iconSpr.spriteName = "layer_69_8";
				iconItem.spriteName = "icon_jifen"; 
				break;
		}

		iconSpr.MarkAsChanged();
		iconSpr.MakePixelPerfect();

		label.text = value.ToString();
	}
	
	private void _SetAnimation()
	{
		if(isLeft)
		{
			// Only the left entry starts on demand; right entries wait for the left entry's
			// broadcast.
			StartCoroutine("_SetAnimationLeft");
		}
	}
	
	private void _PrepareAnimationLeft()
	{
		foreach(UIWidget iWidget in childs)
		{
			iWidget.alpha = 0.0f;
			Vector3 vPosition = iWidget.transform.localPosition;
			vPosition.y -= 20.0f;
			iWidget.transform.localPosition = vPosition;
		}
	}

	private IEnumerator _MoveAndAlpha()
	{
		foreach(UIWidget iWidget in childs)
		{
			// Each widget starts 0.1 seconds after the previous one, then fades in and rises the
			// 20 units it was lowered, both over 0.3 seconds.
			yield return new WaitForSeconds(0.1f);
			Vector3 vposWidget = iWidget.transform.localPosition;
			vposWidget.y += 20.0f;
			HOTween.To(iWidget, 0.3f, "alpha", 1);
			HOTween.To(iWidget.transform, 0.3f, "localPosition", vposWidget);
		}
	}

	private IEnumerator _SetAnimationLeft()
	{
		// Waits for every widget's tween to be started before pausing and sliding.
		yield return StartCoroutine("_MoveAndAlpha");
		yield return new WaitForSeconds(0.5f);
		Vector3 v = transform.localPosition;
		v.x -= 160.0f;
		HOTween.To(transform, 0.3f, "localPosition", v);
		// The 0.3-second wait matches the slide tween, so the broadcast fires after the entry has
		// moved.
		yield return new WaitForSeconds(0.3f);
		Singleton<NotificationMG>.Ins.Broadcast(AllEvent.ArcadeVictory_Left_Displayed);
	}

	private void _PrepareAnimationRight()
	{
		foreach(UIWidget iWidget in childs)
		{
			iWidget.alpha = 0.0f;
			Vector3 vPosition = iWidget.transform.localPosition;
			vPosition.y -= 20.0f;
			iWidget.transform.localPosition = vPosition;
		}
	}

	private IEnumerator _SetAnimationRight()
	{
		foreach(UIWidget iWidget in childs)
		{
			yield return new WaitForSeconds(0.1f);
			Vector3 vposWidget = iWidget.transform.localPosition;
			vposWidget.y += 20.0f;
			HOTween.To(iWidget, 0.3f, "alpha", 1);
			HOTween.To(iWidget.transform, 0.3f, "localPosition", vposWidget);
		}

		yield return new WaitForSeconds(0.5f);
		Singleton<NotificationMG>.Ins.Broadcast(AllEvent.ArcadeVictory_Right_Displayed);
	}
	
	private void _StartRightAnimation()
	{
		if(!isLeft)
		{
			StartCoroutine("_SetAnimationRight");
		}
	}
}
