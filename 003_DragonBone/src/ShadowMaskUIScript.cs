/*
 * Fades in a background mask once the object starts, and fades in an info text each time
 * setLableText is called.
 */
using UnityEngine;

public class ShadowMaskUIScript : MonoBehaviour {

	public UISprite background;
	public UILabel infoLabel;
    public GameObject info;
	
	// Use this for initialization
	void Awake () {
		// A duration of 0 hides both objects at once before any fade begins.
		TweenAlpha.Begin(background.gameObject, 0, 0);
		TweenAlpha.Begin(info, 0, 0);
        infoLabel.text =string.Empty;
	}
	
	void Start () 
	{
		TweenAlpha.Begin(background.gameObject, 1.0f, 0.0f, 1.0f);
	}
	
	void UpdateLabelText()
	{
	}

    public void setLableText(string str)
    {
        infoLabel.text = str;
        TweenAlpha.Begin(info, 2.0f, 0.0f, 1.0f);
    }
}
