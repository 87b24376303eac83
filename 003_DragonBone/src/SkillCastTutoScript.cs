/*
 * Loops a tapping hand over a spot. ShowDisplay places the object, and a sequence then moves the
 * hand 10 units up and back with a 0.2 s pause. The sequence restarts itself on completion until
 * OnDestroy disables it.
 */
using UnityEngine;
using Holoville.HOTween;

public class SkillCastTutoScript : MonoBehaviour {

	public UISprite spriteHand;
	Sequence _seq;

	public void ShowDisplay(Vector3 pos) {
		transform.localPosition = pos;
		_ShowDisplay ();
	}

	public void SetHandSpriteOffset(Vector3 pos) {
		spriteHand.transform.localPosition = pos;
	}

	void _ShowDisplay() {
		_seq = new Sequence (new SequenceParms ().OnComplete (_onfinish));
		_seq.Append (HOTween.To (spriteHand.transform,
		                        0.2f,
		                        new TweenParms ().Prop ("localPosition", new Vector3 (0, 10, 0))));
		_seq.Append (HOTween.To (spriteHand.transform,
		                        0.2f,
		                        new TweenParms ().Prop ("localPosition", new Vector3 (0, 0, 0))));
		_seq.AppendInterval (0.2f);
		_seq.Play ();
	}
	void _onfinish() {
		_ShowDisplay ();
	}

	void OnDestroy () {
		_seq.enabled = false;
	}
}
