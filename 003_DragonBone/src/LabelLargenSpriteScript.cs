/*
 * Widens a sprite to fit the sibling label's text width.
 */
using UnityEngine;

public class LabelLargenSpriteScript : MonoBehaviour {

    public UISprite spriteToEnlarge;
    UILabel label;

	// Use this for initialization
	void Start () {
        
	}

    void OnEnable()
    {
        label = GetComponent<UILabel>();
        
    }
	
    public void Enlarge()
    {
        // label is cached in OnEnable; the width is (relativeSize.x + 1) * 16, so 5 gives 96.
        Vector2 sparsityToUse = label.relativeSize;
        spriteToEnlarge.transform.localScale = new Vector3((sparsityToUse.x + 1)*16, spriteToEnlarge.transform.localScale.y, 1);
    }
	// Update is called once per frame
	void Update () {
	
	}
}
