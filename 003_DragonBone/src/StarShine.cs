/*
 * Tweens the Star child from from to to over half a second, then destroys its own GameObject when
 * the tween finishes. Both positions must be set before Start runs.
 */
using UnityEngine;


public class StarShine:MonoBehaviour
{
	public GameObject Star;
	private TweenPosition _tweenPosition;

	public UnityEngine.Vector3 from;

	public UnityEngine.Vector3 to;

	// Use this for initialization
	void Start ()
	{
		resetTweenPositionAnimation(this.from, this.to);
	}

	private void addTweenPositionScript(Transform parent)
	{
		_tweenPosition = this.Star.GetComponent<TweenPosition>();
		_tweenPosition.duration = 0.5f;
		_tweenPosition.enabled = false;
	}

	void resetTweenPositionAnimation(Vector3 from, Vector3 to)
	{
		_tweenPosition = this.Star.GetComponent<TweenPosition>();
		_tweenPosition.duration = 0.5f;
		_tweenPosition.enabled = false;
		_tweenPosition.to = to;
		_tweenPosition.from = from;
		_tweenPosition.Reset();
		_tweenPosition.Play (true);
		_tweenPosition.onFinished = OnFinish;
	}

	void OnFinish(UITweener tween )
	{
		GameObject.Destroy(base.gameObject);
	}

	// Update is called once per frame
	void Update ()
	{
	}
}
