/*
 * Plays the reveal of a prayer reward batch and then offers a repeat. setQidaoData stores the
 * caller, the reward list and its count. Start or the one-argument overload then schedules
 * UpdateInvoke, which every 0.15 seconds spawns the item at the front of the list with a scale
 * tween and removes it. Once the list is empty, the close button is shown, along with the send
 * button, cost icon, cost label and checkbox where they still exist. The send button reports back
 * to PrayerCellUIScript on m_Delegate.
 */
using UnityEngine;
using System.Collections.Generic;
using ProtoBuf;
using Cmd;

public class PrayerAwardUIScript : MonoBehaviour
{
	public GameObject CloseBtn;
	public GameObject SendBtn;
    public GameObject CheckBox;
    public GameObject ItemLayer;
    public UITexture ResTexture;
    public UILabel NumLabel;
    public UILabel VipDceLabel;

    public UILabel onceAgainLabel;
    public UILabel confirmLabel;

    public UILabel titleLabel;

    public UILabel m_lblPrayerTimeTips;
	
    /// <summary>
    /// Five item columns 160 apart, centred on x 0; index 2 is the centre slot.
    /// </summary>
    private float[] m_PosXArray = new float[5] { -320, -160, 0, 160, 320 };
    /// <summary>
    /// Two rows, so the grid layout holds five items per row.
    /// </summary>
    private float[] m_PosYArray = new float[2] { 70, -90 };
    [HideInInspector]
    public GameObject m_Delegate = null;
    /// <summary>
    /// Items still to reveal; UpdateInvoke removes the head each step.
    /// </summary>
    private List<Cmd.ItemData_Response> m_Response;
    /// <summary>
    /// Size of the batch as set, kept while m_Response shrinks; layout takes each item's ordinal as
    /// m_count minus the remaining count, and the one-argument setQidaoData uses it to know how
    /// many children to destroy.
    /// </summary>
    private int m_count;
    private int m_CommonPrice;
    private int m_VipPrice;

    void Awake()
    {
        // Everything but the item layer stays hidden until the reveal finishes; without a send
        // button only the close button needs hiding here.
        CloseBtn.SetActive(false);
        if(SendBtn == null)return;
		SendBtn.SetActive(false);
        ResTexture.gameObject.SetActive(false);
        NumLabel.gameObject.SetActive(false);
        CheckBox.SetActive(false);
    }
	
	// Use this for initialization
	void Start ()
    {
        setPanelLabel();

        // setQidaoData must run before Start for the first batch to animate; otherwise nothing is
        // scheduled here.
        if (m_Response != null && m_Response.Count > 0)
        {
            Invoke("UpdateInvoke", 0.15f);
        }
		
		UIEventListener.Get(CloseBtn).onClick = OnCloseBtnClicked;
        // After setDestroySendBtn the send button and checkbox are gone, so only the close handler
        // is wired.
        if(SendBtn==null)return;
		UIEventListener.Get(SendBtn).onClick = OnSendBtnClicked;
        if (CheckBox)
        {
            UIEventListener.Get(CheckBox).onClick = OnCheckBoxClicked;
        }        
	}
    private void setPanelLabel()
    {
        onceAgainLabel.text = Localization.instance.Get("prefabs_82_01");
        confirmLabel.text = Localization.instance.Get("prefabs_82_02");
        titleLabel.text = Localization.instance.Get("prefabs_82_03");
    }

    private void OnCloseBtnClicked(GameObject go)
    {
        UiFactory.Ins.UnshowUI(gameObject, UIEffectType.None);
    }

    private void OnSendBtnClicked(GameObject go)
    {
        if (CheckBox)
        {
            // The checkbox state reaches the cell before OnRepeatBlessing, so the repeat sees the
            // chosen price option.
            m_Delegate.GetComponent<PrayerCellUIScript>().setLastIsChecked(CheckBox.GetComponent<UICheckbox>().isChecked);
        }
        m_Delegate.GetComponent<PrayerCellUIScript>().OnRepeatBlessing();
    }

    private void OnCheckBoxClicked(GameObject go)
    {
        UpdateNumLabel();
    }

    private void UpdateInvoke()
    {
        if (m_Response != null && m_Response.Count > 0)
        {
            UnityEngine.Object itemObj = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Prefab/UI/Award/ShowItem", typeof(UnityEngine.GameObject));
            GameObject tempItemObj = itemObj as GameObject;
            tempItemObj = NGUITools.AddChild(ItemLayer, tempItemObj);
            TweenScale tempTween = tempItemObj.AddComponent<TweenScale>();
            tempTween.from = new Vector3(0.01f, 0.01f, 1);
            tempTween.to = new Vector3(1,1, 1);
            tempTween.duration = 0.3f;
            tempTween.method = UITweener.Method.EaseOut;
            tempItemObj.GetComponent<ShowItemUISpript>().setItemData(m_Response[0].itemidx, m_Response[0].itemnum);
            // With two items the first step sees 2 remaining, giving index 5-4=1 (x -160), and the
            // second sees 1, giving index 3 (x 160). With three items the indices run 1, 2, 3 (x
            // -160, 0, 160).
            if (m_count == 1)
            {
                tempItemObj.transform.localPosition = new Vector3(m_PosXArray[2], tempItemObj.transform.localPosition.y, tempItemObj.transform.localPosition.z);
            }
            else if (m_count == 2)
            {
                tempItemObj.transform.localPosition = new Vector3(m_PosXArray[5 - m_Response.Count * 2], tempItemObj.transform.localPosition.y, tempItemObj.transform.localPosition.z);
            }
            else if (m_count == 3)
            {
                tempItemObj.transform.localPosition = new Vector3(m_PosXArray[4 - m_Response.Count], tempItemObj.transform.localPosition.y, tempItemObj.transform.localPosition.z);
            }
            else 
            {
                // Four or more items fill the grid in reveal order: ordinal i is m_count minus the
                // remaining count, column i % 5, row i / 5, so the sixth item (i 5) lands at x
                // -320, y -90.
                tempItemObj.transform.localPosition = new Vector3(m_PosXArray[(m_count - m_Response.Count) % 5], m_PosYArray[(m_count - m_Response.Count) / 5], tempItemObj.transform.localPosition.z);
            }
            m_Response.RemoveAt(0);
            // Re-schedules itself until the list is empty, and the else branch then ends the
            // chain.
            Invoke("UpdateInvoke", 0.15f);
        }
        else 
        {
            CloseBtn.SetActive(true);
			if(SendBtn!=null)
            {
				SendBtn.SetActive(true);
			}
            if (ResTexture != null)
            {
                ResTexture.gameObject.SetActive(true);
            }
            if (NumLabel != null)
            {
                NumLabel.gameObject.SetActive(true);
            }
            if (CheckBox != null)
            {
                CheckBox.SetActive(true);
            }
        }
    }

    public void setQidaoData(GameObject aDelegate,Cmd.ItemList_Response aResponse,int NeedItem,int NeedNum)
    {
        m_Delegate = aDelegate;
        m_Response = aResponse.list;
        m_count = m_Response.Count;
        // With the send button destroyed, the cost icon and label are not set up.
        if(SendBtn == null)return;
        ItemConfig tempConfig = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(NeedItem);
        TexTexture tempTex = Singleton<TextureAtlasMG>.Ins.getTextureByName(tempConfig.IconName,tempConfig.IconAtlas, null);
        if (tempTex != null)
        {
            tempTex.setUITexture(ResTexture);
        }
        ResTexture.transform.localScale = new Vector3(24,24,ResTexture.transform.localScale.z);
        NumLabel.text = NeedNum.ToString();
    }

    public void SetPrayerTimeTips(string strPrayerTimeTips)
    {
        m_lblPrayerTimeTips.text = strPrayerTimeTips;
    }

    public void setQidaoData(Cmd.ItemList_Response aResponse)
    {
        // Removes the previous batch by destroying ItemLayer's first m_count children, from the
        // highest index down.
        for (int i = m_count; i > 0; i--)
        {
            Destroy(ItemLayer.transform.GetChild(i - 1).gameObject);
        }

        m_Response = aResponse.list;
        m_count = m_Response.Count;

        // Controls are hidden again so the new batch replays the reveal as on first open.
        CloseBtn.SetActive(false);
        if (SendBtn != null)
        {
            SendBtn.SetActive(false);
        }
        if (ResTexture != null)
        {
            ResTexture.gameObject.SetActive(false);
        }
        if (NumLabel != null)
        {
            NumLabel.gameObject.SetActive(false);
        }
        if (CheckBox != null)
        {
            CheckBox.SetActive(false);
        }
        if (m_Response != null && m_Response.Count > 0)
        {
            Invoke("UpdateInvoke", 0.15f);
        }
    }

    public void setNeedResAndNumber(string aIconName,string aIconAtlas,int aCommonPrice,int aVipPrice,bool aIsChecked,string aVipDecText)
    {
        if(SendBtn == null)return;
        TexTexture tempTex = Singleton<TextureAtlasMG>.Ins.getTextureByName(aIconName, aIconAtlas, null);
        if (tempTex != null)
        {
            tempTex.setUITexture(ResTexture);
        }
        ResTexture.transform.localScale = new Vector3(24, 24, ResTexture.transform.localScale.z);
        m_CommonPrice = aCommonPrice;
        m_VipPrice = aVipPrice;
        // When both prices match there is no VIP choice: the checkbox is removed and the label
        // keeps what it last showed, such as the number set by setQidaoData.
        if (m_CommonPrice == m_VipPrice)
        {
            Destroy(CheckBox);
            CheckBox = null;
            return;
        }
        CheckBox.GetComponent<UICheckbox>().isChecked = aIsChecked;
        VipDceLabel.text = aVipDecText;
        // Shows the price for the current checkbox state, for example common 100 and VIP 80 with
        // the box checked gives 80.
        UpdateNumLabel();
    }

    public void setDestroySendBtn(bool aIsHide)
    {
        if(SendBtn == null)return;
        // Each removed control is nulled so the null checks elsewhere skip it, and the close
        // button moves to x 0, y -220.
        Destroy(SendBtn);
        SendBtn = null;
        Destroy(ResTexture);
        ResTexture = null;
        Destroy(NumLabel);
        NumLabel = null;
        Destroy(CheckBox);
        CheckBox = null;
        CloseBtn.transform.localPosition = new Vector3(0, -220, CloseBtn.transform.localPosition.z);
    }

    private void UpdateNumLabel()
    {
        // Needs a live CheckBox; it is reached only from the checkbox click and from
        // setNeedResAndNumber after the equal-price exit.
        if (CheckBox.GetComponent<UICheckbox>().isChecked)
        {
            NumLabel.text = m_VipPrice.ToString();
        }
        else 
        {
            NumLabel.text = m_CommonPrice.ToString();
        }
    }
}
