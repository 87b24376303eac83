/*
 * Shows a one-off popup with the localized name of the stat this object stands for when it is
 * clicked, picking the text key from the GameObject's own name. The popup's alpha tween destroys
 * it when it finishes, so a later click can show it again.
 */
using UnityEngine;

public class AttributeNameNotice : MonoBehaviour {
	public GameObject AttributeNameNoticePrefab;

	private GameObject mAttributeNameNotice;
	
	// Use this for initialization
	void Start()
	{
		;
	}

	void OnClick()
	{
		// Only one popup exists at a time: the field stays set until Onfinish clears it.
		if(mAttributeNameNotice == null)
		{
			mAttributeNameNotice = NGUITools.AddChild(this.gameObject, AttributeNameNoticePrefab);
			mAttributeNameNotice.transform.localPosition = new Vector3(-20, 30, -50);
			mAttributeNameNotice.transform.FindChild("Label").GetComponent<UILabel>().text = getAttributeName();
			mAttributeNameNotice.GetComponent<TweenAlpha>().onFinished = Onfinish;
		}
	}

	string getAttributeName()
	{
		// Object names other than the six listed leave the label empty.
		string name = string.Empty; 
		if(this.name == "Attack")
		{
			name = Localization.instance.Get("shuxing_gongjili");
		}
		else if(this.name == "Crit")
		{
			name = Localization.instance.Get("shuxing_baoji");
		}
		else if(this.name == "Defense")
		{
			name = Localization.instance.Get("shuxing_fangyuli");
		}
		else if(this.name == "Dodge")
		{
			name = Localization.instance.Get("shuxing_shanbi");
		}
		else if(this.name == "Health")
		{
			name = Localization.instance.Get("shuxing_shengmingzhi");
		}
		else if(this.name == "Hit")
		{
			name = Localization.instance.Get("shuxing_mingzhong");
		}

		return name;
	}

	void Onfinish (UITweener tween)
	{	
		Destroy (mAttributeNameNotice);
		mAttributeNameNotice = null;
	}
	
	// Update is called once per frame
	void Update()
	{
	}
}
