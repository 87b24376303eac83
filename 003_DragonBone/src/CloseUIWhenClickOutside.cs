/*
 * Reacts to a click on this object, meant as the empty area around a popup. On each click it runs
 * an optional callback, closes the ItemScrollEffect on Panel if one is present, and broadcasts
 * Bag_Item_Future_Equip with 0. Panel must be assigned before Start.
 */
using UnityEngine;

/// <summary>
/// 该类只能用于关闭那些ActiveTimeCountOff=2，ActiveMethod=4这种类型的ui
/// 同时最好是用于拾取装备时，或者其他需要点击空白处就将对应界面关闭的场合，目前只用于拾取装备界面
/// </summary>
public class CloseUIWhenClickOutside : MonoBehaviour {

    public delegate void OnClickedOutside();

    public CloseUIWhenClickOutside.OnClickedOutside delOnclickOutside;
    //动画面板
	public GameObject Panel;
	private ItemScrollEffect itemScrollEffect;
	// Use this for initialization
	void Start () {
		itemScrollEffect =  Panel.GetComponent<ItemScrollEffect>();
	}

	/// <summary>
	/// Receives NGUI's OnClick message, so the object needs a collider that sits under the pointer.
	/// </summary>
	void OnClick()
	{
		if(delOnclickOutside != null)
		{
			delOnclickOutside();
		}

        if (itemScrollEffect != null)
        {
            itemScrollEffect.close();
        }
        // The broadcast is sent on every click, even when there is no callback and no scroll
        // effect.
        Singleton<NotificationMG>.Ins.Broadcast<int>(AllEvent.Bag_Item_Future_Equip, 0);

    }

    // Update is called once per frame
    void Update () {
	
	}
}
