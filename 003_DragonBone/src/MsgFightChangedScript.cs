/*
 * Pops up a change in a power value. setFightChanged appends the number in white to the localized
 * caption and picks the down arrow for negatives, or the up arrow for zero and above. After 1.2 s
 * it starts a fade that destroys the object.
 */
using UnityEngine;

public class MsgFightChangedScript : MonoBehaviour {

	public UILabel FightChangedLabel;
	public UISprite IconChangedSprite;
	string m_FightChangedText;
	// Use this for initialization
	void Awake(){
		FightChangedLabel.text = Localization.instance.Get ("prefabs_79_01");
		m_FightChangedText = FightChangedLabel.text;
	}
	public void setFightChanged(int aNum){
		FightChangedLabel.text = m_FightChangedText + "[FFFFFF]" + aNum.ToString() + "[-]";
		if(aNum < 0 )
		{
			IconChangedSprite.spriteName = "down_1";
		}else{
		IconChangedSprite.spriteName = "up_1";
		}
		Invoke ("PlayTweenAlpha", 1.2f);
	
	}
	void PlayTweenAlpha ()
	{
		
		TweenAlpha alpha = TweenAlpha.Begin (gameObject, 0.6f, 1f, 0f);
		alpha.delay = 0.6f;
		alpha.onFinished = CloseBox;
		
	}
	
	void CloseBox (UITweener tween)
	{
		Destroy (transform.gameObject);
		
	}
}
