/*
 * Dialog for choosing how many items to buy or sell. The slider, the add and reduce buttons and
 * the text field all drive one shared count, m_ItemNum, kept between 1 and MaxNum. The caller
 * configures the dialog through SetBuyAndSellBoxData and, when there is a price, SetBuyItemID.
 * SetBuyItemID may run before or after Start, because Start redraws the price node if a price was
 * already stored. Confirm and cancel each pass the chosen count to their delegate and then close
 * the dialog through UiFactory.
 */
using UnityEngine;

public class BuyAndSellBoxSecondConfirm : MonoBehaviour {

    public GameObject AddBtn;
    public GameObject ReduceBtn;
    public GameObject ConfirmBtn;
    public GameObject CancelBtn;
    public GameObject m_MoneyGo;
    public UISlider slider;
    public UILabel Desc;
    public UIInput EnterInput;
    public UILabel ConfirmBtnLabel;
    public UILabel CancelBtnLabel;

    /// <summary>
    /// Upper bound of the count, set only by SetBuyAndSellBoxData. The slider's right end maps to
    /// this value.
    /// </summary>
    int MaxNum;
    BuyAndSellBoxBtnDelegate ConfirmBtnDelegate;
    BuyAndSellBoxBtnDelegate CancelBtnDelegate;

    bool m_IsEnterInput;                            // 是否通过输入框设置物品数量
    int m_ItemNum = 1;                              // 当前选择物品数量
    int m_iMoneyItemID;                             // 货币物品ID
    int m_iPriceCount;

	// Use this for initialization
	void Start () {
        ConfirmBtnLabel.text = Localization.Localize("prefabs_88_01");
        CancelBtnLabel.text = Localization.Localize("prefabs_88_02");
        slider.onValueChange = UpdateNumBySliderValue;
        UIEventListener.Get(AddBtn).onClick = OnAddBtnClick;
        UIEventListener.Get(ReduceBtn).onClick = OnReduceBtnClick;
        UIEventListener.Get(ConfirmBtn).onClick = OnConfirmBtnClick;
        UIEventListener.Get(CancelBtn).onClick = OnCancelBtnClick;

        // Searches the children for "PriceNode" and stores it in m_MoneyGo, replacing any
        // reference assigned in the inspector.
        UnityUtility.FindChildTraversing(gameObject.transform, "PriceNode", ref m_MoneyGo);

        EnterInput.gameObject.GetComponent<UIInputChanged>().m_CallInputChanged = OnInputChanged;

        // A price of zero or less hides the price node, so the dialog then works as a plain count
        // picker.
        m_MoneyGo.SetActive((m_iPriceCount > 0));
        if (m_iPriceCount > 0)
        {
            UpdateMoneyIcon();
        }
    }

    /**
     * 通过滑动条来设置数量
     */
    void UpdateNumBySliderValue(float val)
    {
        // Setting sliderValue from OnInputChanged fires this callback. The flag stops it from
        // overwriting the count the user just typed. The flag is cleared afterwards, so the next
        // real slider drag is handled normally.
        if (!m_IsEnterInput)
        {
            // Maps 0..1 linearly onto 1..MaxNum and truncates. For example, MaxNum 10 and val 0.5
            // give 9*0.5+1 = 5.5, which becomes 5. Val 1 gives exactly MaxNum.
            m_ItemNum = (int)((MaxNum - 1) * val + 1);
            EnterInput.text = "" + m_ItemNum;
        }
        m_IsEnterInput = false;
        if(m_iPriceCount > 0)
        {
            // Shows the total price. For example, a unit price of 20 with 5 items shows 100.
            UnityUtility.SetChildObjectValue(m_MoneyGo, "PriceCount", (m_iPriceCount*m_ItemNum).ToString());
        }
    }

    /**
     * 回调 , 输入框状态改变
     */
    public void OnInputChanged(object _Obj)
    {
        m_IsEnterInput = true;
        // isNumberic writes the parsed value straight into m_ItemNum, so the count changes before
        // it is clamped.
        if (EnterInput.gameObject.GetComponent<UIInputChanged>().isNumberic(EnterInput.text, out m_ItemNum))
        {
            // Any value of MaxNum or more is clamped to MaxNum. For example, with MaxNum 10,
            // typing 12 shows 10 and moves the slider to its right end.
            if (m_ItemNum > MaxNum - 1)
            {
                m_ItemNum = MaxNum;
                EnterInput.text = "" + m_ItemNum;
                slider.sliderValue = 1;
            }
            else if (m_ItemNum < 1)
            {
                m_ItemNum = 1;
                EnterInput.text = "" + m_ItemNum;
                slider.sliderValue = 0;
            }
            else
            {
                // Inverse of the slider mapping. For example, a count of 5 with MaxNum 10 gives
                // 4/9, about 0.44.
                slider.sliderValue = (float)(m_ItemNum - 1) / (MaxNum - 1);
            }
        }
        else
        {
            if (EnterInput.text.Length > 0)
            {
                // Non-numeric text loses its last character, which rejects the keystroke just
                // typed. The shortened text is then parsed again into the count.
                EnterInput.text = EnterInput.text.Substring(0, EnterInput.text.Length - 1);
                EnterInput.gameObject.GetComponent<UIInputChanged>().isNumberic(EnterInput.text, out m_ItemNum);

            }
            else
            {
                // An empty field resets the count to 1 but leaves the text blank.
                m_ItemNum = 1;
                EnterInput.text = "";
            }
        }
    }

    /**
     * 设置购买物品
     */
    public void SetBuyItemID(int iMoneyTypeID , int iPriceCount)
    {
        // Stores the currency and unit price. If Start has already found the price node, the node
        // is redrawn now; otherwise Start draws it.
        m_iMoneyItemID = iMoneyTypeID;
        m_iPriceCount = iPriceCount;

        if(m_MoneyGo != null)
        {
            UpdateMoneyIcon();
        }
    }

    /**
     * 价格图标
     */
    void UpdateMoneyIcon()
    {
        // A currency id of zero or less hides the icon but still shows the price number.
        if (m_iMoneyItemID > 0)
        {
            ItemConfig itemcfg = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(m_iMoneyItemID);

            UnityUtility.SetChildObjectVisible(m_MoneyGo, "MoneyIcon", true);
            UnityUtility.SetChildObjectImage(m_MoneyGo, "MoneyIcon", itemcfg.IconAtlas, itemcfg.IconName, new Vector2(28, 28));
        }
        else
        {
            UnityUtility.SetChildObjectVisible(m_MoneyGo, "MoneyIcon", false);
        }

        // Writes the unit price. The slider callback later replaces it with unit price times
        // count.
        UnityUtility.SetChildObjectValue(m_MoneyGo, "PriceCount", m_iPriceCount.ToString());
        m_MoneyGo.SetActive(true);
    }

    void OnAddBtnClick(GameObject obj)
    {
        slider.sliderValue = 1;
    }

    void OnReduceBtnClick(GameObject obj)
    {
        slider.sliderValue = 0;
    }

    //确定的回调函数
    void OnConfirmBtnClick(GameObject obj)
    {
        if (ConfirmBtnDelegate != null)
        {
            ConfirmBtnDelegate(m_ItemNum);
        }
        // The delegate runs before the dialog is unshown, so it receives the final count while the
        // panel still exists.
        UiFactory.Ins.UnshowUI(gameObject, UIEffectType.None);
    }

    //取消的回调函数
    void OnCancelBtnClick(GameObject obj)
    {
        if (CancelBtnDelegate != null)
        {
            CancelBtnDelegate(m_ItemNum);
        }
        UiFactory.Ins.UnshowUI(gameObject, UIEffectType.None);
    }

    /**
     * 设置面板初始化信息
     */
    public void SetBuyAndSellBoxData(int maxnum, string itemName, string desc,
        BuyAndSellBoxBtnDelegate confirmDelegate, BuyAndSellBoxBtnDelegate cancelDelegate = null)
    {
        MaxNum = maxnum;
        // desc is a format string whose {0} receives the item name wrapped in NGUI color tags,
        // which render it green.
        Desc.text = System.String.Format(desc, "[00FF00]" + itemName + "[-]");
        // A null delegate keeps any delegate set earlier. It does not clear it.
        if (confirmDelegate != null)
        {
            ConfirmBtnDelegate = confirmDelegate;
        }
        if (cancelDelegate != null)
        {
            CancelBtnDelegate = cancelDelegate;
        }
    }
}
