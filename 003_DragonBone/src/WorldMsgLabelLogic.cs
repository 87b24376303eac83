/*
 * Scrolls one HTML broadcast line right to left through its parent UIPanel's clip area and handles
 * clicks on its links. SetMsgContent renders the HTML with the label pushed 5000 units to the
 * right. Half a second later UpdateLabelLength measures the rendered children, moves the label to
 * the clip area's right edge and starts the movement in Update. Update fires each one-shot
 * callback as the label passes its threshold, and destroys the label once it is well past the left
 * edge.
 */
using UnityEngine;

public delegate void WorldMsgFullyEnteredClipAreaCallback();
public delegate void WorldMsgFullyLeftClipAreaCallback();
public class WorldMsgLabelLogic : MonoBehaviour {
	public WorldMsgFullyEnteredClipAreaCallback OnWorldMsgFullyEnteredClipArea;
	public WorldMsgFullyLeftClipAreaCallback OnWorldMsgFullyLeftClipArea;
	public NGUIHTML HtmlNgui;
    public float RollSpeed = 1f;
    float _LabelLength = 0f;
    Vector4 _ClipRange;
	bool _IsStartRoll = false;

	void Update()
	{
		if(_IsStartRoll)
		{
			// Moves 100 units per second regardless of frame rate.
			transform.localPosition = new Vector3(transform.localPosition.x - Time.deltaTime * 100f, transform.localPosition.y, transform.localPosition.z);
		}else
		{
			return;
		}

		// With a clip width of 800 and a length of 300, the label starts at x=400. It fires this
		// callback below x=20 after 3.8 s, fires the left callback below x=-700 after 11 s, and is
		// destroyed below x=-1100 after 15 s.
		if(transform.localPosition.x < _ClipRange.z/2 - _LabelLength - 80f)//让开屏幕的时候才出发显示下一条公告
		{
			if(OnWorldMsgFullyEnteredClipArea != null)
			{
				OnWorldMsgFullyEnteredClipArea();
				// Cleared after firing so each callback runs at most once.
				OnWorldMsgFullyEnteredClipArea = null;
			}
		}
		if(transform.localPosition.x < -_ClipRange.z / 2 - _LabelLength)
        {
            if (OnWorldMsgFullyLeftClipArea != null)
            {
                OnWorldMsgFullyLeftClipArea();
                OnWorldMsgFullyLeftClipArea = null;
            }
        }

        if (transform.localPosition.x < -(_LabelLength + _ClipRange.z))
        {
            Destroy(gameObject);
        }
	}

    public void SetMsgContent(string msg)
    {
		// clipRange.z is the clip area's width, and every threshold in Update depends on it.
		_ClipRange = transform.parent.GetComponent<UIPanel>().clipRange;
		HtmlNgui.html = msg;

		// Reset because UpdateLabelLength adds into it.
		_LabelLength = 0f;

		transform.localPosition = new Vector3(transform.localPosition.x + 5000f, transform.localPosition.y, transform.localPosition.z);

		Invoke("UpdateLabelLength", 0.5f);
    }


	void UpdateLabelLength()
	{

		// Label children add their printed width scaled by 20 and get a black outline. Other
		// children add their x scale.
		foreach (Transform item in transform)
		{
			UILabel _UILabel = item.GetComponent<UILabel>();
			if(_UILabel != null)
			{
				_LabelLength += (_UILabel.font.CalculatePrintedSize(_UILabel.text, true, UIFont.SymbolStyle.Colored) * 20).x;
				_UILabel.effectStyle = UILabel.Effect.Outline;
				_UILabel.effectColor = Color.black;
				_UILabel.effectDistance = new Vector2(0.5f, 0.5f);
			}else{
				_LabelLength += item.localScale.x;
			}
		}

		transform.localPosition = new Vector3(_ClipRange.z / 2, transform.localPosition.y, transform.localPosition.z);
		_IsStartRoll = true;
	}

    void onLinkClicked(GameObject senderGo)
    {
        NGUILinkText _Link = senderGo.GetComponent<NGUILinkText>();
		if (_Link != null)
		{
			if (_Link.linkText == "0")
			{
				return;
			}

			if (senderGo.name == "name")
			{
				//如果点到的是UID，判断是不是自己的UID，如果是的话就什么也不做
				if(Singleton<DataCenter>.Ins.mGameLoginLogicData.loginInfo.u_id == int.Parse(_Link.linkText))
				{
					return;
				}
                
				GameObject _ChatContactPanel = UiFactory.Ins.ShowUIWithoutUpdateZ(UiPrefabName.ChatContactPanel, UIEffectType.None);
                // Parenting under the sender first lets the local position be set beside the link.
                // Unity keeps world position when reparenting, so moving the panel to the
                // grandparent keeps that spot; localScale is then reset to 1.
                _ChatContactPanel.transform.parent = senderGo.transform.parent;
				_ChatContactPanel.GetComponent<ChatContactPanelLogic>().SetFriendUID(null, int.Parse(_Link.linkText));
				_ChatContactPanel.transform.localPosition = new Vector3(senderGo.transform.localPosition.x, senderGo.transform.localPosition.y, senderGo.transform.localPosition.z - 10);
                _ChatContactPanel.transform.parent = senderGo.transform.parent.parent;
                _ChatContactPanel.transform.localScale = new Vector3(1, 1, 1);
			}else if (senderGo.name == "equip")
            {
                // For equip links the link text is a serialized item response, not an id.
                AskForItemData(_Link.linkText);
            }
        }
    }
    
    public void AskForItemData(string itemDataStr)
    {
        Cmd.ItemData_Response itemResponse = UnityUtility.StringToObject<Cmd.ItemData_Response>(itemDataStr);
        CP_FIND_ITEM_CallBack(new ItemData(itemResponse));
    }

    public void CP_FIND_ITEM_CallBack(ItemData _Item)
    {
        //User the ItemData To Set Panel Info
        GameObject ItemStatic = UiFactory.Ins.ShowModalUI(UiPrefabName.ItemStaticsInfo, false,  UIEffectType.None);
        ItemStaticInfoScript _ItemStaticInfoScript = ItemStatic.GetComponent<ItemStaticInfoScript>();
        _ItemStaticInfoScript.SetItemInfo(_Item, 100, null, null, string.Empty, string.Empty);
    }
}
