/*
 * Stacks tooltip zones vertically and sizes the background to match, once, on the first Update. It
 * measures the four zone heights, places the description below the attributes and the other zone
 * below the description, and centres `Parent` vertically. It then stretches the top sprite to the
 * total height.
 */
using UnityEngine;

public class ItemStaticBGTuner : MonoBehaviour {
    public UISprite TopSprite;
    public UISprite MidSprite;
    public UISprite BtmSprite;
    public GameObject ZoneAttributes;
    public GameObject ZoneDescription;
    public GameObject ZoneName;
    public GameObject ZoneOther;
    public float ToLength;
    public GameObject Parent;

    //break the method here for run a time
    bool isAjusted = false;
    void layoutAllZones()
    {//看上去有点恶心，因为读起来矛盾O(∩_∩)O
        float h3 = NGUIMath.CalculateRelativeWidgetBounds(ZoneName.transform).size.y;
        float h2 = NGUIMath.CalculateRelativeWidgetBounds(ZoneDescription.transform).size.y;
        float h1 = NGUIMath.CalculateRelativeWidgetBounds(ZoneAttributes.transform).size.y;
        float h4 = NGUIMath.CalculateRelativeWidgetBounds(ZoneOther.transform).size.y;
        // For example, zone heights 20, 30, 50 and 10 give a `ToLength` of 110.
        ToLength = h3 + h2 + h1 + h4;

        Vector3 pos = ZoneAttributes.transform.localPosition;
        pos -= new Vector3(0, h1, 0);
        ZoneDescription.transform.localPosition = pos;

        // ZoneOther goes 44 units right of the description and `h2` plus 40 below it.
        pos -= new Vector3(-44, h2 + 40, 0);
        ZoneOther.transform.localPosition = pos;

        // Parent's y is set to half the total height plus 100, so with 110 it becomes 105.
        Parent.transform.localPosition = new Vector3(Parent.transform.localPosition.x, (ToLength + 100) / 2, Parent.transform.localPosition.z);
    }
    public void layoutBackground()
    {
        layoutAllZones();
        // The background is 390 wide and 80 taller than the zones combined.
        TopSprite.transform.localScale = new Vector3(390, ToLength + 80, 0);
        TopSprite.MakePixelPerfect();
    
    }


    void Awake()
    {
    }

	// Use this for initialization
	void Start () {
   
	}
	
	// Update is called once per frame
	void Update () {
        // The flag limits layout to the first frame. The layout runs in Update, not in Start or
        // Awake.
        if (!isAjusted)
        {
            layoutBackground();
            isAjusted = true;
        }
	}
}
