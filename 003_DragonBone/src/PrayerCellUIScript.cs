/*
 * Drives one prayer (draw) cell in the prayer screen, handling a single draw and, for two config
 * ids, a paired multi draw. setPlayerCellData fills the cell from a QidaoConfig, and UpdateData
 * feeds it the draw count and free cooldown, which Update then counts down each frame. A button
 * click records the checkbox and free state, checks resources and sends CP_SELF_BLESSING. The
 * reply handler shows or extends the award panel and sends CP_CONVERT_HEROCARD for some rewarded
 * heroes, whose replies open a hero success panel. All cells share the static click id and sub-key
 * list, so each reply handler first checks that the click id belongs to its own cell.
 */
using UnityEngine;
using Cmd;
using ProtoBuf;
using Net;
using System;
using System.Collections.Generic;

public class PrayerCellUIScript : MonoBehaviour
{
    /// <summary>
    /// Single-draw button; it can be disabled by the daily limit, by a running cooldown on a
    /// zero-cost config, or by a null config.
    /// </summary>
    public GameObject PrayerBtn;
    /// <summary>
    /// Multi-draw button, shown only for the two config ids paired in SetMutilatePrayerInfo.
    /// </summary>
    public GameObject PrayerMultipleBtn;
    /// <summary>
    /// VIP-price checkbox; its checked state picks whether NumLabel and the draw cost use the VIP
    /// price or the common price.
    /// </summary>
    public GameObject CheckBox;
    /// <summary>
    /// Shows the cost, the choose-hero text, or the cached localized text from Awake while a free
    /// draw is available.
    /// </summary>
    public UILabel NumLabel;
    public UILabel MultipleNumLabel;
    public UILabel TitleLabel;
    public UILabel DescribeLabel;
    /// <summary>
    /// Countdown label; Update rewrites its text every frame while the cooldown runs.
    /// </summary>
    public UILabel FreeCdLabel;
    public UILabel VipDecLabel;
    public UITexture IconTexture;
    public UITexture ResTexture;
    public UITexture MultipleResTexture;
    public GameObject PrayerEffect;
    /// <summary>
    /// Tip that counts down to the next drop tier; its text is also copied onto the award panel
    /// after a single draw.
    /// </summary>
    public UILabel m_lblGetItemByTimeTips;
    public UISprite m_sptTileBg1;
    public UISprite m_sptTileBg2;
    public UISprite m_sptTileBg3;
    /// <summary>
    /// While visible, clicks on the single-draw button are refused for players below VIP level 8.
    /// </summary>
    public UILabel m_lblVip8Tips;

    /// <summary>
    /// Config of the single draw; null until setPlayerCellData gets a non-null config, and Update
    /// does nothing while it is null.
    /// </summary>
    [HideInInspector]
    private QidaoConfig m_QidaoConfig;
    /// <summary>
    /// Hero-soul panel opened for choose-hero configs; OnRepeatBlessing forwards repeats to it and
    /// does nothing once it is gone.
    /// </summary>
    [HideInInspector]
    private GameObject m_SoulDelegate;
    /// <summary>
    /// Config looked up for the paired multi draw; it stays null when the id is missing from the
    /// table.
    /// </summary>
    [HideInInspector]
    private QidaoConfig m_QidaoMultipleConfig;

    /// <summary>
    /// Remaining free-draw cooldown in seconds; values below 0.001 count as "free draw available"
    /// and are clamped to 0.
    /// </summary>
    private float m_FreeCd;
    /// <summary>
    /// Draw count compared against DayTimeLimit; it grows by one after each successful draw reply.
    /// </summary>
    private int m_CurLimit;
    private int m_VipPrice;
    private int m_CommonPrice;

    /// <summary>
    /// Checkbox state taken at click time, so the reply handler charges the price the player chose
    /// even if the box changes meanwhile.
    /// </summary>
    private bool m_LastIsChecked = false;
    /// <summary>
    /// Whether the last draw was free; it sets the request's ispay flag and, in the reply, picks
    /// the cooldown restart over the item deduction.
    /// </summary>
    private bool m_LastIsFree = false;

    /// <summary>
    /// Static, so all cells share it; the last clicked config or multi id decides which cell
    /// handles the next server reply.
    /// </summary>
    private static int m_ClickID = 0;

    private string m_NumText;
    /// <summary>
    /// Static and rebuilt by FindQidaoSubType before each use; a draw needs exactly one entry in
    /// it.
    /// </summary>
    private static List<int> m_SubKeyList = new List<int>();

    private int currentHeroSoulID = 0;
    /// <summary>
    /// Hero ids in the order their conversions were sent, so each CP_CONVERT_HEROCARD reply can be
    /// matched to its hero.
    /// </summary>
    private Queue<int> m_PendingHeroSoulIDs = new Queue<int>();

    /// <summary>
    /// Config id of the paired multi draw, or 0 when there is none; the multi button does nothing
    /// while it is 0 or less.
    /// </summary>
    private int m_iMultipleID = 0;
    /// <summary>
    /// Count of single draws made, used modulo DropMaxNum3 to pick the drop tier shown in the time
    /// tip.
    /// </summary>
    private int m_iPrayerOnceTotalTime = 0;

    void Awake()
    {
        // The localized text is cached in m_NumText so the cooldown code can restore it once a
        // free draw is available again.
        NumLabel.text = Localization.instance.Get("prefabs_83_01");
        m_NumText = NumLabel.text;
    }

    // Use this for initialization
    void Start()
    {
        // These handlers are removed in OnDestroy so a destroyed cell no longer gets protocol
        // events.
        EventMG.ProtocolEvent.AddFunc(NetProtocol.CP_SELF_BLESSING, OnRevertSelfBlessing);
        EventMG.ProtocolEvent.AddFunc(NetProtocol.CP_CONVERT_HEROCARD, OnRevertOfExchange);

        UIEventListener eventPrayer = UIEventListener.Get(PrayerBtn);
        eventPrayer.onClick = OnPrayerBtnClicked;

        UIEventListener eventMultiplePrayer = UIEventListener.Get(PrayerMultipleBtn);
        eventMultiplePrayer.onClick = OnPrayerMultipleBtnClicked;

        UIEventListener eventCheckBox = UIEventListener.Get(CheckBox);
        eventCheckBox.onClick = OnCheckBoxClicked;
    }

    void OnDestroy()
    {
        EventMG.ProtocolEvent.DelFunc(NetProtocol.CP_SELF_BLESSING, OnRevertSelfBlessing);
        EventMG.ProtocolEvent.DelFunc(NetProtocol.CP_CONVERT_HEROCARD, OnRevertOfExchange);
    }

    void Update()
    {
        if (null == m_QidaoConfig)
            return;

        // Configs without a cooldown never count down.
        if (0.001f > m_QidaoConfig.FreeCd)
            return;

        if (0.001f > m_FreeCd)
            return;

        m_FreeCd -= Time.deltaTime;
        // When the countdown reaches zero the button is enabled and the checkbox is hidden again,
        // because a free draw needs no VIP choice.
        if (0.001f > m_FreeCd)
        {
            m_FreeCd = 0;
            FreeCdLabel.gameObject.SetActive(false);
            PrayerBtn.GetComponent<UIButton>().isEnabled = true;
            if (0 < m_QidaoConfig.FreeCd && 0 == m_QidaoConfig.ShowType)
                NumLabel.text = m_NumText;
            UpdateCheckBox();
            return;
        }
        // The time is drawn in colour markup ahead of the localized suffix.
        FreeCdLabel.text = "[ccd80f]" + UnityUtility.GetFormatedTimeCountString(m_FreeCd) + "[-]" + Localization.instance.Get("Qidao_desc_1011");
    }

    void OnPrayerBtnClicked(GameObject go)
    {
        //vip8 tips
        if (m_lblVip8Tips.gameObject.activeSelf)
        {
            // Players below VIP 8 get an alert and no draw.
            if (DataCenter.Ins.m_PlayerData.VIPLevel < 8)
            {
                BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData(210000142), null, null);
                return;
            }
        }

        // Any ShowType whose last decimal digit is 1 (for example 1 or 11) opens the hero-soul
        // panel, which takes over the draw using the current cooldown and the sub-type keys.
        if (1 == m_QidaoConfig.ShowType % 10)
        {
            m_SoulDelegate = UiFactory.Ins.ShowModalUI(UiPrefabName.PrayerHeroSoulPanel, false, UIEffectType.PopOut);
            FindQidaoSubType(m_QidaoConfig.SubType);
            m_ClickID = m_QidaoConfig.ID;
            m_SoulDelegate.GetComponent<PrayerHeroSoulUIScript>().InitPlayerCellData(m_QidaoConfig, m_FreeCd, m_SubKeyList);
        }
        else
        {
            m_ClickID = m_QidaoConfig.ID;
            // The checkbox state and whether a free draw is available are stored before sending,
            // since the reply handler relies on them after the cooldown or checkbox may have
            // changed.
            setLastIsChecked(CheckBox.GetComponent<UICheckbox>().isChecked);
            if (0.001f > m_FreeCd && 0 < m_QidaoConfig.FreeCd)
                m_LastIsFree = true;
            else
                m_LastIsFree = false;
            // Sends the request directly; the same method runs again for repeat draws.
            OnRepeatBlessing();
        }
    }

    void OnPrayerMultipleBtnClicked(GameObject go)
    {
        if (m_iMultipleID <= 0)
            return;
        m_ClickID = m_iMultipleID;
        // The multi draw always pays the full multi cost: no VIP price and no free draw.
        setLastIsChecked(false);
        m_LastIsFree = false;
        OnRepeatMultipleBlessing();
    }

    void OnCheckBoxClicked(GameObject go)
    {
        UpdateNumLabel();
    }

    /// <summary>
    /// A negative iTotalTime keeps the stored draw count; a null config only disables the button
    /// and leaves the earlier state in place.
    /// </summary>
    public void setPlayerCellData(QidaoConfig aQidaoConfig, GameObject aDelegate, int iTotalTime = -1)
    {
        if (iTotalTime >= 0)
            m_iPrayerOnceTotalTime = iTotalTime;
        if (null == aQidaoConfig)
        {
            PrayerBtn.GetComponent<UIButton>().isEnabled = false;
            return;
        }

        m_QidaoConfig = aQidaoConfig;
        // Runs before the labels are filled, since it may move the single button and set the VIP
        // tips.
        SetMutilatePrayerInfo(m_QidaoConfig.ID);

        TitleLabel.text = Localization.instance.Get(m_QidaoConfig.NameKey);
        DescribeLabel.text = Localization.instance.Get(m_QidaoConfig.Remark);
        FreeCdLabel.gameObject.SetActive(false);

        TexTexture tex = TextureAtlasMG.Ins.getTextureByName(m_QidaoConfig.IconName, m_QidaoConfig.IconAtlas);
        if (null != tex)
            tex.setUITexture(IconTexture);

        // Exactly ShowType 1 shows the choose-hero text centred and hides the cost icon; other
        // values show the item count beside the needed item's icon.
        if (aQidaoConfig.ShowType == 1)
        {
            NumLabel.text = Localization.instance.Get("Button_Qidao_ChooseHero");
            NumLabel.transform.localPosition = new Vector3(0,-1,0);
            ResTexture.gameObject.SetActive(false);
        }
        else
        {
            NumLabel.text = m_QidaoConfig.QidaoItemNum.ToString();
            NumLabel.transform.localPosition = new Vector3(21.5f,-1,0);
            ItemConfig itemConfig = ConfigMG.Ins.m_ItemTable.GetConfigByKey(aQidaoConfig.QidaoNeedItem);

            // The multi draw reuses the single draw's item icon.
            tex = TextureAtlasMG.Ins.getTextureByName(itemConfig.IconName, itemConfig.IconAtlas);
            if (null != tex)
            {
                tex.setUITexture(ResTexture);
                tex.setUITexture(MultipleResTexture);
            }

            ResTexture.transform.localScale = new Vector3(41, 41, ResTexture.transform.localScale.z);
            ResTexture.gameObject.SetActive(true);

            MultipleResTexture.transform.localScale = new Vector3(41, 41, ResTexture.transform.localScale.z);
            MultipleResTexture.gameObject.SetActive(true);
        }

        // Refreshes the drop tip and then the VIP prices, which also sets the checkbox and
        // NumLabel.
        UpdateItemByTimeTips();

        InitVipInfo();
    }

    //多连抽按钮
    private void SetMutilatePrayerInfo(int iQidaoConfigID)
    {
        // Config ids 500000001 and 500000002 are paired with multi configs 500000005 and
        // 500000003; for any other id the multi button is hidden and the single button takes its
        // place.
        if (m_QidaoConfig.ID == 500000001)
        {
            PrayerMultipleBtn.SetActive(true);
            m_iMultipleID = 500000005;
            m_QidaoMultipleConfig = ConfigMG.Ins.m_QidaoTable.GetConfigByKey(m_iMultipleID);
            if (m_QidaoMultipleConfig != null)
            {
                MultipleNumLabel.text = m_QidaoMultipleConfig.QidaoItemNum.ToString();
                MultipleNumLabel.transform.localPosition = new Vector3(21.5f, -1, 0);
            }
            ShowVipPrayerTips(false);
        }
        else if (m_QidaoConfig.ID == 500000002)
        {
            PrayerMultipleBtn.SetActive(true);
            m_iMultipleID = 500000003;
            m_QidaoMultipleConfig = ConfigMG.Ins.m_QidaoTable.GetConfigByKey(m_iMultipleID);
            if (m_QidaoMultipleConfig != null)
            {
                MultipleNumLabel.text = m_QidaoMultipleConfig.QidaoItemNum.ToString();
                MultipleNumLabel.transform.localPosition = new Vector3(21.5f, -1, 0);
            }
            ShowVipPrayerTips(false);
        }
        else
        {
            PrayerMultipleBtn.SetActive(false);
            // The single button moves into the hidden multi button's position.
            PrayerBtn.transform.localPosition = PrayerMultipleBtn.transform.localPosition;
            ShowVipPrayerTips(true);
        }
    }

    private void ShowVipPrayerTips(bool bShow)
    {
        m_sptTileBg1.gameObject.SetActive(bShow);
        m_sptTileBg2.gameObject.SetActive(bShow);
        m_sptTileBg3.gameObject.SetActive(bShow);
        m_lblVip8Tips.gameObject.SetActive(bShow);
    }

    /// <summary>
    /// Tier selection example: with DropMaxNum1=10, DropMaxNum2=50, DropMaxNum3=100 and 57 draws,
    /// 57%100=57 is not below 10 or 50, so Remark3 is shown with 100-57=43. DropMaxNum3 must be
    /// non-zero for the modulo.
    /// </summary>
    public void UpdateItemByTimeTips()
    {
        // Config 500000004 never shows this tip.
        if (m_QidaoConfig != null && m_QidaoConfig.ID != 500000004)
        {
            int iNum = m_iPrayerOnceTotalTime % m_QidaoConfig.DropMaxNum3;
            string strShowText = string.Empty;
            if (iNum < m_QidaoConfig.DropMaxNum1)
            {
                strShowText = m_QidaoConfig.Remark1;
                iNum = m_QidaoConfig.DropMaxNum1 - iNum;
            }
            else if (iNum < m_QidaoConfig.DropMaxNum2)
            {
                strShowText = m_QidaoConfig.Remark2;
                iNum = m_QidaoConfig.DropMaxNum2 - iNum;
            }
            else
            {
                strShowText = m_QidaoConfig.Remark3;
                iNum = m_QidaoConfig.DropMaxNum3 - iNum;
            }
            strShowText = Localization.instance.Get(strShowText);
            // The localized remark is used as a format string, with the remaining count as its
            // first argument.
            m_lblGetItemByTimeTips.text = string.Format(strShowText, iNum.ToString());
            m_lblGetItemByTimeTips.gameObject.SetActive(true);
        }
        else
        {
            m_lblGetItemByTimeTips.gameObject.SetActive(false);
        }
    }

    public void setLastIsChecked(bool value)
    {
        m_LastIsChecked = value;
    }

    void setCheckBoxActive(bool value)
    {
        CheckBox.SetActive(value);
    }

    void setIsCheckBox(bool aIsChecked)
    {
        // Updates NumLabel at once, since it has to match the checked state.
        CheckBox.GetComponent<UICheckbox>().isChecked = aIsChecked;
        UpdateNumLabel();
    }

    /// <summary>
    /// VIP levels 1 to 10 read that level's remark and price from the config; other levels use the
    /// common price, which keeps the checkbox hidden.
    /// </summary>
    void InitVipInfo()
    {
        m_CommonPrice = m_QidaoConfig.QidaoItemNum;
        switch ((int)DataCenter.Ins.m_PlayerData.VIPLevel)
        {
            case 10:
                {
                    VipDecLabel.text = Localization.instance.Get(m_QidaoConfig.Vip10Remark);
                    m_VipPrice = m_QidaoConfig.Vip10QidaoItemNum;
                }
                break;
            case 9:
                {
                    VipDecLabel.text = Localization.instance.Get(m_QidaoConfig.Vip9Remark);
                    m_VipPrice = m_QidaoConfig.Vip9QidaoItemNum;
                }
                break;
            case 8:
                {
                    VipDecLabel.text = Localization.instance.Get(m_QidaoConfig.Vip8Remark);
                    m_VipPrice = m_QidaoConfig.Vip8QidaoItemNum;
                }
                break;
            case 7:
                {
                    VipDecLabel.text = Localization.instance.Get(m_QidaoConfig.Vip7Remark);
                    m_VipPrice = m_QidaoConfig.Vip7QidaoItemNum;
                }
                break;
            case 6:
                {
                    VipDecLabel.text = Localization.instance.Get(m_QidaoConfig.Vip6Remark);
                    m_VipPrice = m_QidaoConfig.Vip6QidaoItemNum;
                }
                break;
            case 5:
                {
                    VipDecLabel.text = Localization.instance.Get(m_QidaoConfig.Vip5Remark);
                    m_VipPrice = m_QidaoConfig.Vip5QidaoItemNum;
                }
                break;
            case 4:
                {
                    VipDecLabel.text = Localization.instance.Get(m_QidaoConfig.Vip4Remark);
                    m_VipPrice = m_QidaoConfig.Vip4QidaoItemNum;
                }
                break;
            case 3:
                {
                    VipDecLabel.text = Localization.instance.Get(m_QidaoConfig.Vip3Remark);
                    m_VipPrice = m_QidaoConfig.Vip3QidaoItemNum;
                }
                break;
            case 2:
                {
                    VipDecLabel.text = Localization.instance.Get(m_QidaoConfig.Vip2Remark);
                    m_VipPrice = m_QidaoConfig.Vip2QidaoItemNum;
                }
                break;
            case 1:
                {
                    VipDecLabel.text = Localization.instance.Get(m_QidaoConfig.Vip1Remark);
                    m_VipPrice = m_QidaoConfig.Vip1QidaoItemNum;
                }
                break;
            default:
                {
                    m_VipPrice = m_CommonPrice;
                }
                break;
        }
        UpdateCheckBox();
    }

    /// <summary>
    /// The order matters: UpdateCurLimit may enable the button, and UpdateFreeCd may then disable
    /// it again for a zero-cost config that is still cooling down.
    /// </summary>
    public void UpdateData(int aCurLimit, int aFreeTime)
    {
        UpdateCurLimit(aCurLimit);
        UpdateFreeCd(aFreeTime);
    }

    /// <summary>
    /// The checkbox is shown and checked only when the VIP price differs from the common price and
    /// no free draw is available.
    /// </summary>
    void UpdateCheckBox()
    {
        if (m_VipPrice == m_CommonPrice)
        {
            setCheckBoxActive(false);
            setIsCheckBox(false);
        }
        else if (0.001f > m_FreeCd && 0 < m_QidaoConfig.FreeCd)
        {
            setCheckBoxActive(false);
            setIsCheckBox(false);
        }
        else
        {
            setCheckBoxActive(true);
            setIsCheckBox(true);
        }
    }

    void UpdateNumLabel()
    {
        // Unlike the click handler, which tests ShowType % 10, this checks exactly ShowType 1.
        if (m_QidaoConfig.ShowType == 1)
            NumLabel.text = Localization.instance.Get("Button_Qidao_ChooseHero");
        else if (CheckBox.GetComponent<UICheckbox>().isChecked)
            NumLabel.text = m_VipPrice.ToString();
        else
            NumLabel.text = m_CommonPrice.ToString();
    }

    void UpdateCurLimit(int aCurLimit)
    {
        m_CurLimit = aCurLimit;
        // A DayTimeLimit of 0 means no cap; with a limit of 5, a count of 5 disables the button.
        if (0 == m_QidaoConfig.DayTimeLimit)
            PrayerBtn.GetComponent<UIButton>().isEnabled = true;
        else if (m_CurLimit >= m_QidaoConfig.DayTimeLimit)
            PrayerBtn.GetComponent<UIButton>().isEnabled = false;
        else
            PrayerBtn.GetComponent<UIButton>().isEnabled = true;
    }

    void UpdateFreeCd(int aFreeTime)
    {
        m_FreeCd = aFreeTime;
        // A free draw is available, so it returns before the checkbox update; Update then has
        // nothing to count down.
        if (0.001f > m_FreeCd)
        {
            m_FreeCd = 0;
            FreeCdLabel.gameObject.SetActive(false);
            if (0 < m_QidaoConfig.FreeCd && 0 == m_QidaoConfig.ShowType)
                NumLabel.text = m_NumText;
            return;
        }
        // A zero-cost config cannot be drawn while it cools down.
        if (0 == m_QidaoConfig.QidaoItemNum)
            PrayerBtn.GetComponent<UIButton>().isEnabled = false;
        UpdateCheckBox();
        if (0 != m_QidaoConfig.FreeCd)
            FreeCdLabel.gameObject.SetActive(true);
    }

    /// <summary>
    /// Collects every QidaoAll key whose SubType matches into the shared list; draws go ahead only
    /// when exactly one key matches.
    /// </summary>
    void FindQidaoSubType(int aSubType)
    {
        m_SubKeyList.Clear();
        foreach (KeyValuePair<int, QidaoAllConfig> kvPair in ConfigMG.Ins.m_QidaoAllTable.GetConfig())
        {
            if (aSubType == kvPair.Value.SubType)
                m_SubKeyList.Add(kvPair.Key);
        }
    }

    void exchangeToHeroFragment()
    {
        TemplateIdx_Request request = new TemplateIdx_Request();
        request.templateidx = currentHeroSoulID;
        // The id is queued before sending so the reply can match it even after currentHeroSoulID
        // is overwritten by later rewards.
        m_PendingHeroSoulIDs.Enqueue(currentHeroSoulID);
        BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_CONVERT_HEROCARD, request);
    }

    public void OnRepeatBlessing()
    {
        // A repeat after a multi draw stays on the multi draw.
        if (m_ClickID == m_iMultipleID)
        {
            OnRepeatMultipleBlessing();
            return;
        }

        if (0 == m_QidaoConfig.ShowType)
        {
            FindQidaoSubType(m_QidaoConfig.SubType);
            if (1 != m_SubKeyList.Count)
                return;

            // The cost check runs only on a paid draw: while the cooldown runs, or for configs
            // without a cooldown. A free draw skips it.
            if (0.001f <= m_FreeCd && 0 < m_QidaoConfig.FreeCd || 0 == m_QidaoConfig.FreeCd)
            {
                // A paid draw with no needed item is not sent.
                if (0 == m_QidaoConfig.QidaoNeedItem)
                    return;

                if (CheckBox.GetComponent<UICheckbox>().isChecked)
                {
                    // The last argument asks the helper to show a box when the player has too
                    // little.
                    if (!GlobalMG.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox(ResourceType.CONSUME_ITEM, m_VipPrice, true, m_QidaoConfig.QidaoNeedItem))
                        return;
                }
                else if (!GlobalMG.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox(ResourceType.CONSUME_ITEM, m_CommonPrice, true, m_QidaoConfig.QidaoNeedItem))
                    return;
            }

            Blessing_Request request = new Blessing_Request();
            request.templateidx = m_QidaoConfig.ID;
            request.subclassidx = m_SubKeyList[0];
            // Flags as sent: a checked VIP draw sends ischeck 2 and ispay 2; otherwise ischeck is
            // 1 and ispay is 1 for a free draw and 2 for a paid one.
            if (m_LastIsChecked)
            {
                request.ischeck = 2;
                request.ispay = 2;
            }
            else
            {
                request.ischeck = 1;
                if (m_LastIsFree)
                    request.ispay = 1;
                else
                    request.ispay = 2;
            }
            BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_SELF_BLESSING, request);
        }
        else
        {
            // Choose-hero draws go through the hero-soul panel, so nothing is sent once it is
            // closed.
            if (null == m_SoulDelegate)
                return;
            m_SoulDelegate.GetComponent<PrayerHeroSoulUIScript>().OnRepeatBlessing();
        }
    }

    public void OnRepeatMultipleBlessing()
    {
        FindQidaoSubType(m_QidaoMultipleConfig.SubType);
        if (1 != m_SubKeyList.Count)
            return;

        // Checks the full multi cost of the multi config's needed item.
        if (!GlobalMG.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox(ResourceType.CONSUME_ITEM, m_QidaoMultipleConfig.QidaoItemNum, true, m_QidaoMultipleConfig.QidaoNeedItem))
            return;

        Blessing_Request request = new Blessing_Request();
        request.templateidx = m_QidaoMultipleConfig.ID;
        request.subclassidx = m_SubKeyList[0];
        if (m_LastIsChecked)
        {
            request.ischeck = 2;
            request.ispay = 2;
        }
        else
        {
            request.ischeck = 1;
            if (m_LastIsFree)
                request.ispay = 1;
            else
                request.ispay = 2;
        }
        BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_SELF_BLESSING, request);
    }

    /// <summary>
    /// Cells whose config and multi ids differ from the shared click id ignore the reply, so only
    /// the clicked cell handles it.
    /// </summary>
    void OnRevertSelfBlessing(object _obj)
    {
        if (m_ClickID != m_QidaoConfig.ID && m_ClickID != m_iMultipleID)
            return;

        ushort res = (ushort)EventData.First(_obj);
        // Result 11084 shows an alert; any other non-zero result is dropped silently, with no
        // count or cooldown change.
        if (11084 == res)//now pool is not in time
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopNormal, MsgAlertType.kMsgSecondAlert, new CombatEventData(210000125), null, null);
            return;
        }
        else if (0 != res)
            return;

        byte[] b = (byte[])EventData.Second(_obj);
        if (null == b)
            return;

        // Only single draws move the drop-tier count, so the multi draw leaves the tip unchanged.
        if (m_ClickID == m_QidaoConfig.ID)
        {
            m_iPrayerOnceTotalTime++;
            UpdateItemByTimeTips();
        }
       
        #region 数据

        ItemList_Response response = SerializerFunc.Deserialize<ItemList_Response>(b);
        NotificationMG.Ins.Broadcast(AllEvent.Items_Add_With_Srv, response);

        bool isExist = false;
        // IsExistHero returning -1 opens or fills the award panel once per reply; another non-zero
        // value sends a conversion for that item; 0 does neither.
        for (int i = 0; i < response.list.Count; i++)
        {
            if (GlobalMG.Ins.m_PlayDataController.IsExistHero(response.list[i].templateidx) == -1)
            {
                if (!isExist)
                {
                    isExist = true;
                    showAwardPanel(response);
                }
            }
            else if (GlobalMG.Ins.m_PlayDataController.IsExistHero(response.list[i].templateidx) != 0)
            {
                currentHeroSoulID = response.list[i].templateidx;
                exchangeToHeroFragment();
            }
        }

        // Found by its clone name; when no item opened a panel and none was open before, this step
        // is skipped.
        GameObject awardPanelObj = GameObject.Find("PrayerAwardPanel(Clone)");
        if (null != awardPanelObj)
        {
            // Only the single draw passes its tip on; config 500000004 gets an empty tip, matching
            // its hidden tip label.
            if (m_ClickID == m_QidaoConfig.ID && m_ClickID != 500000004)
                awardPanelObj.GetComponent<PrayerAwardUIScript>().SetPrayerTimeTips(m_lblGetItemByTimeTips.text);
            else
                awardPanelObj.GetComponent<PrayerAwardUIScript>().SetPrayerTimeTips(string.Empty);
        }

        #endregion

        #region 展现

        // A free draw restarts the cooldown from the config value. A paid draw removes the cost
        // from the local item count; the single draw removes the VIP price when the VIP box was
        // checked and the common price otherwise.
        if (m_LastIsFree)
            UpdateData(m_CurLimit + 1, m_QidaoConfig.FreeCd);
        else
        {
            // Paid draws count toward the daily limit just like free ones.
            UpdateCurLimit(m_CurLimit + 1);
            if (m_ClickID == m_QidaoConfig.ID)
                GlobalMG.Ins.m_PlayDataController.DeleteItemFromConfigID(m_QidaoConfig.QidaoNeedItem, m_LastIsChecked ? m_VipPrice : m_CommonPrice);
            else
                GlobalMG.Ins.m_PlayDataController.DeleteItemFromConfigID(m_QidaoMultipleConfig.QidaoNeedItem, m_QidaoMultipleConfig.QidaoItemNum);
        }
        #endregion
    }

    /// <summary>
    /// An open award panel only gets the new items; a new panel gets the cost data as well.
    /// </summary>
    void showAwardPanel(ItemList_Response aResponse)
    {
        GameObject awardPanelObj = GameObject.Find("PrayerAwardPanel(Clone)");
        if (null == awardPanelObj)
        {
            awardPanelObj = UiFactory.Ins.ShowModalUI(UiPrefabName.PrayerAwardPanel, false, UIEffectType.None);
            // A free draw passes zero item and cost and asks the panel to destroy its send button.
            if (m_LastIsFree)
            {
                awardPanelObj.GetComponent<PrayerAwardUIScript>().setDestroySendBtn(true);
                awardPanelObj.GetComponent<PrayerAwardUIScript>().setQidaoData(this.gameObject, aResponse, 0,0);
            }
            else if (m_ClickID == m_iMultipleID)
            {
                ItemConfig itemConfig = ConfigMG.Ins.m_ItemTable.GetConfigByKey(m_QidaoMultipleConfig.QidaoNeedItem);
                awardPanelObj.GetComponent<PrayerAwardUIScript>().setQidaoData(this.gameObject, aResponse, m_QidaoMultipleConfig.QidaoNeedItem, m_QidaoMultipleConfig.QidaoItemNum);
                // The multi draw passes the multi cost as the common price beside the VIP price
                // and VIP text.
                awardPanelObj.GetComponent<PrayerAwardUIScript>().setNeedResAndNumber(itemConfig.IconName, itemConfig.IconAtlas, m_QidaoMultipleConfig.QidaoItemNum, m_VipPrice, m_LastIsChecked, VipDecLabel.text);
            }
            else
            {
                ItemConfig itemConfig = ConfigMG.Ins.m_ItemTable.GetConfigByKey(m_QidaoConfig.QidaoNeedItem);
                awardPanelObj.GetComponent<PrayerAwardUIScript>().setQidaoData(this.gameObject, aResponse, m_QidaoConfig.QidaoNeedItem, m_QidaoConfig.QidaoItemNum);
                awardPanelObj.GetComponent<PrayerAwardUIScript>().setNeedResAndNumber(itemConfig.IconName, itemConfig.IconAtlas, m_CommonPrice, m_VipPrice, m_LastIsChecked, VipDecLabel.text);
            }
        }
        else
        {
            awardPanelObj.GetComponent<PrayerAwardUIScript>().setQidaoData(aResponse);
        }
    }

    public void OnRevertOfExchange(object _obj)
    {
        // The same click-id filter as the blessing reply keeps other cells from handling this
        // reply.
        if (m_ClickID != m_QidaoConfig.ID && m_ClickID != m_iMultipleID)
            return;

        // The id is dequeued before the result check so a failed reply still uses up its queue
        // entry and later replies stay matched.
        if (m_PendingHeroSoulIDs.Count > 0)
            currentHeroSoulID = m_PendingHeroSoulIDs.Dequeue();

        ushort res = (ushort)EventData.First(_obj);
        if (0 != res)
            return;

        byte[] b = (byte[])EventData.Second(_obj);
        if (null == b)
            return;

        ItemList_Response response = SerializerFunc.Deserialize<ItemList_Response>(b);
        // The reward config key is the hero id plus 319493000.
        HeroRewordConfig heroRewordConfig = ConfigMG.Ins.m_HeroRewordTable.GetConfigByKey(currentHeroSoulID + 319493000);

        GameObject finish = UiFactory.Ins.ShowModalUI(UiPrefabName.HireHeroSuccess, false, UIEffectType.SwitchIn);
        finish.GetComponent<HireHeroSuccess>().CreateActorAni(heroRewordConfig);
        NotificationMG.Ins.Broadcast(AllEvent.Items_Add_With_Srv, response);

        // The label uses only the first item of the reply: its localized name and count joined by
        // "*".
        string heroName = Localization.instance.Get(ConfigMG.Ins.m_ItemTable.GetConfigByKey(response.list[0].itemidx).NameKey);
        finish.GetComponent<HireHeroSuccess>().setHeroLaber(heroName + "*" + response.list[0].itemnum);

        // Removes one copy of the converted hero, using the id saved when its conversion was sent.
        // Several conversions in one reply are answered in the order they were sent.
        GlobalMG.Ins.m_PlayDataController.DeleteItemFromConfigID(currentHeroSoulID, 1);
    }
}
