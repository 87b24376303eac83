/*
 * Recolors the UILabel on this object when the assigned checkbox changes state: ColorChoosed when
 * checked, ColorNormal otherwise.
 */
using System;
using UnityEngine;

public class PlayerUICheckBox : MonoBehaviour
{
	public Color ColorNormal;

	public Color ColorChoosed;

	public Vector3 PositionNormal;

	public Vector3 PositionChecked;

	public UICheckbox CheckBoxListener;

	public UILabel labelToChange;

	private TweenPosition tweener;

	private void Start()
	{
		UICheckbox checkBox = this.CheckBoxListener;
		checkBox.onStateChange = (UICheckbox.OnStateChange)Delegate.Combine(checkBox.onStateChange, new UICheckbox.OnStateChange(this.OnCheckBoxChecked));
		// labelToChange is replaced by this object's own UILabel, so any inspector value is
		// overwritten.
		this.labelToChange = base.gameObject.GetComponent<UILabel>();
	}

	/// <summary>
	/// The first call adds a 0.2 second ease-out tween from the current position to vpos; later
	/// calls only toggle its direction and ignore vpos.
	/// </summary>
	private void moveToPosition(Vector3 vpos)
	{
		if (this.tweener == null)
		{
			this.tweener = base.gameObject.AddComponent<TweenPosition>();
			this.tweener.to = vpos;
			this.tweener.from = base.transform.localPosition;
			this.tweener.method = UITweener.Method.EaseOut;
			this.tweener.duration = 0.2f;
			this.tweener.Toggle();
		}
		else
		{
			this.tweener.Toggle();
		}
	}

	public void OnCheckBoxChecked(bool state)
	{
		if (state)
		{
			this.labelToChange.color = this.ColorChoosed;
		}
		else
		{
			this.labelToChange.color = this.ColorNormal;
		}
	}
}
