/*
 * Animates a child UILabel. UpdateLabel adds a TweenScale that grows the object from 1 to 1.5 in x
 * and y over 0.05 seconds; when it finishes, the text swaps and the tween plays back. StartShine
 * blinks the label red and white every half second until StopShining is called.
 */
using UnityEngine;
using System.Collections;

public class UILabelAnimSetter : MonoBehaviour 
{
	private UILabel 	_LabelToSet;
	private string 		_newText;
	private TweenScale 	_tw;
	private bool 		_isStart;
	private bool 		_IsShining;
	public void Awake()
	{
		_LabelToSet = GetComponentInChildren<UILabel>();
	}
	#region PUBLIC METHODS
	public void UpdateLabel(string newText)
	{
		if(_LabelToSet != null)
		{
			_newText = newText;
			_isStart = true;
			// A new TweenScale component is added on every call, and _OnFinishPopup destroys it
			// after the reverse play.
			_tw = gameObject.AddComponent<TweenScale>();
			_tw.from = new Vector3(1.0f, 1.0f, 1.0f);
			_tw.to = new Vector3(1.5f, 1.5f, 1.0f);
			_tw.duration = 0.05f;
			_tw.onFinished = _OnFinishPopup;
		}
	}

	public IEnumerator StartShine()
	{
		// A second call while shining ends at once, so only one blink loop runs. The caller must
		// run this as a coroutine.
		if (!_IsShining)
		{
			_IsShining = true;
			yield return null;
			while (true)
			{
				_LabelToSet.color = Color.red;
				yield return new WaitForSeconds(0.5f);
				_LabelToSet.color = Color.white;
				yield return new WaitForSeconds(0.5f);
			}
		}
	}

	public void StopShining()
	{
		// Stops every coroutine on this behaviour, the blink loop included, then resets the flag
		// and colour.
		StopAllCoroutines();
		_IsShining = false;
		_LabelToSet.color = Color.white;
	}
	#endregion

	#region PRIVATE METHODS
	/// <summary>
	/// The text swaps when the forward tween finishes, then the tween plays in reverse. _isStart is
	/// cleared here, so the reverse finish destroys the tween.
	/// </summary>
	private void _OnFinishPopup(UITweener tw)
	{
		if(_isStart)
		{
			_isStart = false;
			_LabelToSet.text = _newText;
			_tw.Play(false);
		}
		else
		{
			DestroyImmediate(_tw);
		}
	}

	public void UpdateLabelDirectly(string newText)
	{
		if(_LabelToSet != null)
		{
			_LabelToSet.text = newText;
		}
	}
	#endregion

}
