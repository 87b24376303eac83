/*
 * One entry in the charge list UI. It finds its child widgets by fixed names in Awake and fills
 * them from a ChargeData in SetItemData. When BuyBtn is clicked, it passes itself to the
 * onItemSelected callback set by its owner.
 */
using UnityEngine;


public class ChargeItemSlot : MonoBehaviour 
{
    public delegate void OnItemSelected(ChargeItemSlot slot);

    UITexture                               _Icon;
    UITexture                               _MoneyIcon;
    UISprite                                _HighlightBackground;

    UILabel                                 _Name;
    UILabel                                 _Attrib;
    UILabel                                 _Money;

    GameObject                              _BuyLimit;
    /// <summary>
    /// BuyBtn and _BuyLimitText are not looked up in findResources, so they must be assigned in the
    /// prefab.
    /// </summary>
    public GameObject                       BuyBtn;
    public UILabel                          _BuyLimitText;

    public int                              index;
    public OnItemSelected                   onItemSelected;
    public ChargeData                       mChargeData;

    void Awake() 
    {
        findResources();
        SetHighlightBackground(false);
        setPanelLabel();
    }

    void Start()
    {
        UIEventListener.Get(BuyBtn).onClick = this.OnBuyBtnClick;
    }

    void setPanelLabel()
    {
        _BuyLimitText.text = Localization.instance.Get("prefabs_25_01");
    }

    /// <summary>
    /// Each name must exist under this transform; a missing child makes the GetComponent call throw
    /// a null reference.
    /// </summary>
    void findResources()
    {
        _Icon = transform.FindChild("ItemIcon").GetComponent<UITexture>();
        _HighlightBackground = transform.FindChild("HighlightBackground").GetComponent<UISprite>();
        _Name = transform.FindChild("ItemNameLabel").GetComponent<UILabel>();
        _Attrib = transform.FindChild("ItemAttrib").GetComponent<UILabel>();
        _Money = transform.FindChild("Button").FindChild("MoneyLabel").GetComponent<UILabel>();
        _MoneyIcon = transform.FindChild("Button").FindChild("MoneyIcon").GetComponent<UITexture>();
        _BuyLimit = transform.FindChild("BuyLimit").gameObject;
    }


    public void SetItemData(ChargeData config) 
    {
        mChargeData = config;


		TexTexture tex = Singleton<TextureAtlasMG>.Ins.getTextureByName(config.RechargeIconName, config.RechargeIconAtlas, null);
		if(tex != null)
		{
			tex.setUITexture(_Icon);
		}

		TexTexture iconTexTexture = Singleton<TextureAtlasMG>.Ins.getTextureByName(config.CurrencyIcon, config.CurrencyAtlas, null);
		if (iconTexTexture != null)
		{
			iconTexTexture.setUITexture(_MoneyIcon);
		}       
        // Cleared first so that text from an earlier item does not remain when GoldNumber is 0.
        _Attrib.text = string.Empty;

        // A non-negative PurchaseTimes limits purchases: the limit marker shows until the recorded
        // buycount reaches it. For example, PurchaseTimes 1 shows the marker with no record or
        // with buycount 0, and hides it once buycount is 1. A negative value leaves both widgets
        // as they were.
        if (config.PurchaseTimes >= 0)
        {
			if(Singleton<DataCenter>.Ins.m_BusinessDataList.ContainsKey(config.ID))
			{
				if (Singleton<DataCenter>.Ins.m_BusinessDataList[config.ID].buycount < config.PurchaseTimes)
				{
					_BuyLimit.SetActive(true);
					_Attrib.gameObject.SetActive(true);
				}
				else
				{
					_BuyLimit.SetActive(false);
					_Attrib.gameObject.SetActive(false);
				}
			}
            else
            {
                _BuyLimit.SetActive(true);
                _Attrib.gameObject.SetActive(true);
            }
            
        }
        if ( config.GoldNumber != 0)
        {
            _Attrib.text = string.Format(Localization.instance.Get("Vip_Text_001"), config.GoldNumber.ToString());
        }

        // Month card items never show the limit marker, whatever the purchase count.
        if (config.MonthCardDay > 0)
        {
            _BuyLimit.SetActive(false);
        }
        
        // Both the name and the price are used as localization keys.
        _Name.text = Localization.instance.Get(config.RechargeName);
        _Money.text = Localization.instance.Get(config.ShowPrice);
    }

    public void SetHighlightBackground(bool active)
    {
        _HighlightBackground.transform.gameObject.SetActive(active);
    }

    void OnClick()
    {

    }

    void OnBuyBtnClick(GameObject obj)
    {
        if (onItemSelected != null)
            onItemSelected(this);
    }

    void Update()
    {
    }


}
