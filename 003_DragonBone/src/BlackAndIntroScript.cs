using UnityEngine;
using Holoville.HOTween.Core;
using Holoville.HOTween;
// the scrip in the warning
public class BlackAndIntroScript : MonoBehaviour {
    public UILabel labelText;
	// Use this for initialization
	void Start () {
        labelText.text = Localization.instance.Get("story1");
        // Slides the text to its end position over 10 seconds, then removes the panel 3 seconds
        // after that.
        HOTween.To(labelText.transform, 10f, new TweenParms().Prop("localPosition", new Vector3(-386f, 0, -5f)).OnComplete(()=> { Invoke("_OnComplete", 3f);}));
    }

    void _OnComplete()
    {
        Destroy(gameObject);
    }

	// Update is called once per frame
	void Update () {
	
	}
}
