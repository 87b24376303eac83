/*
 * Shows one attribute row: a name label, a whole-number value label and an increase marker that
 * SetAttributeData turns on or off.
 */
using UnityEngine;

public class AttributeItemSlot : MonoBehaviour 
{	
	public UILabel AttributeKey;
	public UILabel AttributeValue;
	public UISprite AttributeValueAdd;
	
	void Start () 
	{
		AttributeValueAdd.transform.localPosition = new Vector3(109, 0, 0);
	}

	public void SetAttributeData(string key, int value, bool attributeValueAdd)
	{
		AttributeKey.text = key;
		AttributeValue.text = value.ToString();
		AttributeValueAdd.gameObject.SetActive (attributeValueAdd);

	}

	void Update () {}
}
