/*
 * Drives one dialog instance. MsgPanelScript calls an updateMsgBoxByConfig overload once after
 * instantiating it; that call stores the config and the two callbacks, fills the button and body
 * text, then adapts the layout to PopupType. Clicking either button runs its callback, if any, and
 * destroys the dialog. Every destruction then asks the AlertMsgData manager to close its second
 * alert.
 */
using UnityEngine;

public enum MsgPopBoxTypeEnum
{
    IconModalBox = 1,
    IconTransparentBox = 2,
    TextModalBox = 3,
    TextTransparentBox = 4,
    /// <summary>
    /// Takes the value 5, following TextTransparentBox.
    /// </summary>
    Invalid
}

public class MsgPopBoxPanelScript : MonoBehaviour {

    public MsgPopBoxTypeEnum msgPopType;
    public UITexture iconTexture;
    public UISprite iconSprite;
    public UILabel textLabel;

    public GameObject button1;
    public GameObject button2;
    public UILabel button1Label;
    public UILabel button2Label;

    private MsgPanelBoxDelegate _btn1Del;
    private MsgPanelBoxDelegate _btn2Del;
    private MessageConfig _currentMsgCfg;
    
    public void Awake()
    {
        // Click handlers are wired once here. The labels set by setPanelLabel are defaults, which
        // the update call replaces through the label children of button1 and button2.
        UIEventListener.Get(button1).onClick = OnButton1Clicked;
        UIEventListener.Get(button2).onClick = OnButton2Clicked;
        setPanelLabel();
    }

	private void OnDestroy()
	{
		// Runs on every destruction, whichever button closed the box.
		BaseMonoMG<AlertMsgData>.Ins.CloseSecondAlert();
	}

    void setPanelLabel()
    {
        button1Label.text = Localization.instance.Get("prefabs_80_01");
        button2Label.text = Localization.instance.Get("prefabs_80_02");
    }

    public void OnButton1Clicked(GameObject go)
    {
        // The callback runs before Destroy, and Unity defers the destruction to the end of the
        // frame, so the dialog still exists while the callback runs.
        if (_btn1Del != null)
        {
            _btn1Del();
        }
        // _currentMsgCfg is assigned only in updateMsgBoxByConfig, so that call must come before
        // any click.
        if (_currentMsgCfg.Jump != 0)
        {
            dealWithJump();
        }
        Destroy(gameObject);
    }

    public void OnButton2Clicked(GameObject go)
    {
        if (_btn2Del != null)
        {
            _btn2Del();
        }
        Destroy(gameObject);
    }

    void _updateMsgType()
    {
        // Types 1 and 4 keep a single button: button2 is destroyed and the button grid's x is
        // reset to 0 to centre button1.
        if (_currentMsgCfg.PopupType == (byte)MsgPopBoxTypeEnum.IconModalBox ||
            _currentMsgCfg.PopupType == (byte)MsgPopBoxTypeEnum.TextTransparentBox)
        {
            UnityEngine.Object.Destroy(button2);
            Transform grid = button1.transform.parent;
            grid.localPosition = new Vector3(0,grid.localPosition.y,grid.localPosition.z);
        }

        // Icon types swap the sprite for a texture only when the atlas lookup succeeds; otherwise
        // iconSprite stays as it is.
        if (_currentMsgCfg.PopupType == (byte)MsgPopBoxTypeEnum.IconModalBox ||
            _currentMsgCfg.PopupType == (byte)MsgPopBoxTypeEnum.IconTransparentBox)
        {
            TexTexture texture = TextureAtlasMG.Ins.getTextureByName(_currentMsgCfg.IconName, _currentMsgCfg.IconAtlas);
            if (texture != null)
            {
                iconTexture.gameObject.SetActive(true);
                Destroy(iconSprite.gameObject);
                texture.setUITexture(iconTexture);
                iconTexture.transform.localPosition = new Vector3(0, 0, -1);
            }
        }
    }

    public void updateMsgBoxByConfig(MessageConfig msgCfg, MsgPanelBoxDelegate button1Del, MsgPanelBoxDelegate button2Del)
    {
        _currentMsgCfg = msgCfg;
        _btn1Del = button1Del;
        _btn2Del = button2Del;

        // button2 is read here, before _updateMsgType may destroy it, so this order has to stay.
        UILabel btn1Label = button1.GetComponentInChildren<UILabel>();
        UILabel btn2Label = button2.GetComponentInChildren<UILabel>();
        btn1Label.text = Localization.instance.Get(msgCfg.Button1);
        btn2Label.text = Localization.instance.Get(msgCfg.Button2);
        textLabel.text = Localization.instance.Get(msgCfg.MessageContent);
        _updateMsgType();
    }

    public void updateMsgBoxByConfig(MessageConfig msgCfg, string text1, MsgPanelBoxDelegate button1Del, MsgPanelBoxDelegate button2Del, bool bOnlyShowText)
    {
        _currentMsgCfg = msgCfg;
        _btn1Del = button1Del;
        _btn2Del = button2Del;

        UILabel btn1Label = button1.GetComponentInChildren<UILabel>();
        UILabel btn2Label = button2.GetComponentInChildren<UILabel>();
        btn1Label.text = Localization.instance.Get(msgCfg.Button1);
        btn2Label.text = Localization.instance.Get(msgCfg.Button2);

        // True shows text1 verbatim. False formats it into the localized template, e.g. "Buy {0}?"
        // with "Potion" gives "Buy Potion?".
        if (bOnlyShowText)
        {
            textLabel.text = text1;
        }
        else
        {
        	textLabel.text = string.Format(Localization.instance.Get(msgCfg.MessageContent), text1);
    	}
        _updateMsgType();
    }

    private void dealWithJump()
    {
    }
}
