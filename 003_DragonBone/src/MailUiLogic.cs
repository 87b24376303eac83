/*
 * Drives the mail panel. On Start it builds one row per email held in DataCenter, selects the
 * first row, and shows that mail's text and up to three award icons. Clicking a row moves the
 * selection and stores its email index. The award button then sends a claim for that index,
 * removes the row and the DataCenter entry at the same position, and selects the new first row or
 * shows the empty state. Emails pushed through Mail_Item_Update are appended as new rows. Grid
 * layout runs after a short delay because destroyed objects stay in place until the frame ends.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using Cmd;
using Net;

public class MailUiLogic : MonoBehaviour
{
    public GameObject LogItemLayer;
    public GameObject AwardItemLayer;
    public GameObject AwardBtn;
    public GameObject BackBtn;
    public GameObject InfoArea;
    public UILabel NoMailLabel;

    public UILabel mailContent;

    public UILabel mailPanelTitle;
    public UILabel mailContentTitle;
    public UILabel mailContentSender;
    public UILabel mailContentSenderLabel;
    public UILabel mailContentLabel;
    public UILabel mailContentTitleLabel;
    public UILabel mailGetButtonLabel;
    public UILabel noMailLabel;
    public UILabel MailTipsLabel;

    /// <summary>
    /// The email index of the selected row; ItemHasAwardedUpdate matches rows against it.
    /// </summary>
    private string _selectedEmailidx;

    private List<Cmd.Log_Response> mLogList = new List<Cmd.Log_Response>();
    private List<Cmd.Email_Response> mAwardList = new List<Cmd.Email_Response>();
    private List<GameObject> mAwardItemList = new List<GameObject>();
    /// <summary>
    /// Captured once, on the first refreshAward call, and used as the base for every centring
    /// offset.
    /// </summary>
    private Vector3 oriAwardItemPos;
    private GameObject _currentSelectedFriendItem;

    private List<GameObject> mItemList = new List<GameObject>();
    private bool hasSet = false;

    void Awake()
    {
        // Added here and removed in OnDestroy, so pushed emails stop arriving once the panel is
        // destroyed.
        Singleton<NotificationMG>.Ins.AddListener<Cmd.Email_Response>(AllEvent.Mail_Item_Update, MailItemUpdate);
    }

    void OnDestroy()
    {
        Singleton<NotificationMG>.Ins.RemoveListener<Cmd.Email_Response>(AllEvent.Mail_Item_Update, MailItemUpdate);
    }

    void Start()
    {
        showNoMailLabel(false);
        UIEventListener.Get(BackBtn).onClick = OnBackBtnClicked;
        UIEventListener.Get(AwardBtn).onClick = OnAwardBtn;
        ItemDataInit();
        EventMG.SysEvent.PostEvent(SysEventType.UISys_EnableUI, PanelType.Log, EventHandleType.Immediately);
        setPanelLabel();
    }

    private void setPanelLabel()
    {
        mailPanelTitle.text = Localization.instance.Get("prefabs_64_06");
        mailContentLabel.text = Localization.instance.Get("prefabs_64_01");
        mailContentSenderLabel.text = Localization.instance.Get("prefabs_64_02");
        mailContentTitleLabel.text = Localization.instance.Get("prefabs_64_03");
        mailGetButtonLabel.text = Localization.instance.Get("prefabs_64_04");
        noMailLabel.text = Localization.instance.Get("prefabs_64_05");
        MailTipsLabel.text = Localization.instance.Get("prefabs_64_07");
    }

    /// <summary>
    /// Only log entries whose mail config type is 1 or 2 reach mLogList, and entries with no config
    /// row are skipped. mAwardList is assigned the DataCenter list itself rather than a copy, so
    /// the rows built from it follow its order.
    /// </summary>
    private void ItemDataInit()
    {
        mLogList.Clear();
        mAwardList.Clear();
        mAwardItemList.Clear();
        for (int i = 0; i < Singleton<DataCenter>.Ins.mLogItemList.Count; i++)
        {
            int id = Singleton<DataCenter>.Ins.mLogItemList[i].templateidx;
            MailConfig Mailinfo = Singleton<ConfigMG>.Ins.m_MailTable.GetConfigByKey(id);
            if (Mailinfo == null)
            {
                continue;
            }
            if (Mailinfo.Type == 1)
            {
                mLogList.Add(Singleton<DataCenter>.Ins.mLogItemList[i]);
            }
            else if (Mailinfo.Type == 2)
            {
                mLogList.Add(Singleton<DataCenter>.Ins.mLogItemList[i]);
            }
        }
        mAwardList = Singleton<DataCenter>.Ins.mEmailItemList;
        AwardItemsInit();
    }

    /// <summary>
    /// Deselects the previous row before selecting the new one, so at most one row is highlighted.
    /// It also enables the award button for the mail now shown.
    /// </summary>
    private void onItemClicked(GameObject obj)
    {
        if (_currentSelectedFriendItem != null)
        {
            _currentSelectedFriendItem.GetComponent<MailEmailItem>().SetSelected(false);
        }
        _currentSelectedFriendItem = obj;
        obj.GetComponent<MailEmailItem>().SetSelected(true);
        setContent(obj.GetComponent<MailEmailItem>().MailInfor);
        EnableAwardBtn(true);
        _selectedEmailidx = obj.GetComponent<MailEmailItem>().emailidx;
    }

    private void setContent(Email_Response mailInfor)
    {
        mailContent.text = mailInfor.text;
        mailContentTitle.text = mailInfor.title;
        mailContentSender.text = mailInfor.sname;
        addAwardItem(mailInfor.list);
    }

    private void noMail()
    {
        showNoMailLabel(true);
        showInfoArea(false);
    }

    private void showNoMailLabel(bool showOrNot)
    {
        NoMailLabel.enabled = showOrNot;
    }

    private void showInfoArea(bool showOrNot)
    {
        InfoArea.SetActive(showOrNot);
    }

    /// <summary>
    /// Builds at most three award icons, because the break after index 2 ends the loop.
    /// refreshAward still receives the full count, so four or more items are laid out like three.
    /// </summary>
    private void addAwardItem(List<EmailItem_Response> itemlist)
    {
        deleteAllAwardItem();
        for (int i = 0; i < itemlist.Count; i++)
        {
            setAwardItem(itemlist[i]);
            if (i >= 2)
            {
                break;
            }
        }

        refreshAward(itemlist.Count);
    }

    /// <summary>
    /// Centres fewer than three icons by shifting the layer right by half a cell for each missing
    /// slot. With cellWidth 100 and one item, x moves by 100*(3-1)/2 = 100; with two items it moves
    /// by 50; three or more restore the saved position. The layer is hidden and Reposition runs
    /// 0.02 s later, so icons destroyed this frame are gone before the grid lays out.
    /// </summary>
    private void refreshAward(int ItemNum)
    {
        if (!hasSet)
        {
            oriAwardItemPos = AwardItemLayer.transform.localPosition;
            hasSet = true;
        }

        if (ItemNum >= 3)
        {
            AwardItemLayer.transform.localPosition = oriAwardItemPos;
        }
        else
        {
            UIGrid grid = AwardItemLayer.GetComponent<UIGrid>();
            Vector3 tempPos = oriAwardItemPos;
            tempPos.x = tempPos.x + (grid.cellWidth * (3-ItemNum)/2);
            AwardItemLayer.transform.localPosition = tempPos;
        }

        AwardItemLayer.SetActive(false);
        Invoke("refreshAwardGrid", 0.02f);
    }

    private void refreshAwardGrid()
    {
        AwardItemLayer.SetActive(true);
        AwardItemLayer.GetComponent<UIGrid>().Reposition();
    }

    private void deleteAllAwardItem()
    {
        for (int i = 0; i < mAwardItemList.Count; i++)
        {
            Destroy(mAwardItemList[i]);
        }
        mAwardItemList.Clear();
    }

    private void setAwardItem(EmailItem_Response itemData)
    {
        var itemConfig = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(itemData.templateidx);
        GameObject awardItem = Singleton<InputOutputMG>.Ins.LoadResource("Prefab/UI/Award/AwardItem");
        GameObject awardObj = NGUITools.AddChild(AwardItemLayer, awardItem);
        mAwardItemList.Add(awardObj);
        awardObj.GetComponent<AwardItemSlot>().SetItemByConfig(itemConfig.ID, true, Vector3.zero,itemData.itemnum);
        awardObj.GetComponent<AwardItemSlot>().NameLaber.text = Localization.instance.Get("prefabs_65_01");
    }

    private GameObject addMailItem(Email_Response mailMessage)
    {
        GameObject MailItem = Singleton<InputOutputMG>.Ins.LoadResource("Prefab/UI/Mail/MailLogItem");
        GameObject itemObj = NGUITools.AddChild(LogItemLayer, MailItem);
        UIEventListener.Get(itemObj).onClick = onItemClicked;
        mItemList.Add(itemObj);
        var time = new DateTime(1970, 1, 1, 0, 0, 0);
        // The timestamp is in seconds from the Unix epoch. ToLocalTime treats the built DateTime
        // as UTC, so the row shows the local month and day; for example, 86400 shows as 01-02
        // where local time is UTC.
        time = time.AddSeconds(mailMessage.timestamp).ToLocalTime();
        itemObj.GetComponent<MailEmailItem>().SetData(mailMessage);
        itemObj.GetComponent<MailEmailItem>().senderLabel.text = Localization.instance.Get("Email_Title_001");
        itemObj.GetComponent<MailEmailItem>().titleLabel.text = mailMessage.title;
        itemObj.GetComponent<MailEmailItem>().dateLabel.text = time.ToString("MM-dd");
        itemObj.GetComponent<MailEmailItem>().emailidx = mailMessage.emailidx;

        return itemObj;
    }

    /// <summary>
    /// Uses index j in both mItemList and DataCenter's mEmailItemList, so the two lists must hold
    /// the same emails in the same order. The loop bound is fixed at the starting count, and the
    /// break right after the removal keeps j from reaching past the shortened list. If no row
    /// matches, only the grid refresh runs.
    /// </summary>
    private void ItemHasAwardedUpdate()
    {
        //從 Log List 移走Item
        for (int i = mItemList.Count, j = 0; j < i; j++)
        {
            if (_selectedEmailidx == mItemList[j].GetComponent<MailEmailItem>().emailidx)
            {
                Debug.Log("i:" + j);
                //item 领取奖励
                awardClick(_selectedEmailidx);
                Destroy(mItemList[j].transform.gameObject);
                mItemList.RemoveAt(j);
                Singleton<DataCenter>.Ins.mEmailItemList.RemoveAt(j);
                // Broadcasts the Log notice update after the removal and before the next row is
                // selected.
                Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Menu_Notice_Update, NoticeType.Log);
                if (mItemList.Count > 0)
                {
                    onItemClicked(mItemList[0]);
                }
                else
                {
                    noMail();
                }
                Debug.Log("end");
                break;
            }
        }
        // The delay lets Destroy finish before the grid repositions the remaining rows.
        Invoke("RefreshGrid", 0.1f);
    }
    private void OnAwardBtn(GameObject obj)
    {
        ItemHasAwardedUpdate();
    }

    private void EnableAwardBtn(bool trueOrNot)
    {
        AwardBtn.GetComponent<UIButton>().isEnabled = trueOrNot;
    }

    /// <summary>
    /// Appends a row for a pushed email without selecting it and without adding it to mAwardList.
    /// </summary>
    private void MailItemUpdate(Cmd.Email_Response data)
    {
        showNoMailLabel(false);
        addMailItem(data);
        LogItemLayer.GetComponent<UIGrid>().Reposition();
    }

    private void DeleteAllItem()
    {
        for (int i = 0; i < mItemList.Count; i++)
        {
            Destroy(mItemList[i]);
        }
    }

    /// <summary>
    /// With no emails it shows the empty state and builds nothing. Otherwise the first row built is
    /// selected, which fills the content area.
    /// </summary>
    private void AwardItemsInit()
    {
        if (mAwardList.Count == 0)
        {
            noMail();
            return;
        }
        for (int i = 0; i < mAwardList.Count; i++)
        {
            GameObject obj = addMailItem(mAwardList[i]);
            if (i == 0)
            {
                onItemClicked(obj);
            }
        }
        LogItemLayer.GetComponent<UIGrid>().Reposition();
    }

    /// <summary>
    /// Removes the row whose MailLogItem is the given slot, together with the DataCenter log entry
    /// at the same index, so this also relies on the two lists having matching order.
    /// </summary>
    private void ItemHasAddFriendUpdate(MailLogItem slot)
    {
        for (int i = mItemList.Count, j = 0; j < i; j++)
        {

            if (slot == mItemList[j].GetComponent<MailLogItem>())
            {
                Destroy(slot.transform.gameObject);
                mItemList.RemoveAt(j);
                Singleton<DataCenter>.Ins.mLogItemList.RemoveAt(j);
                break;
            }
        }
        Invoke("RefreshGrid", 0.1f);
    }

    private void RefreshGrid()
    {
        LogItemLayer.GetComponent<UIGrid>().Reposition();
    }

    //Cmd处理
    private void awardClick(string emailidx)
    {
        // Sends the claim for the given email index to the main server. The caller removes the row
        // right after this call, without waiting for a reply.
        EmailIdx_Request req = new EmailIdx_Request();
        req.emailidx = emailidx;
        NetMG.Ins.SendToMainSrv(NetProtocol.CP_EMAIL_ITEMS, req);
    }

    //打开关闭界面处理
    private void OnBackBtnClicked(GameObject obj)
    {
        // Closes the panel and posts the disable event for the Log panel, pairing with the enable
        // event posted in Start.
        UiFactory.Ins.UnshowUI(this.gameObject, UIEffectType.None);
        EventMG.SysEvent.PostEvent(SysEventType.UISys_DisableUI, PanelType.Log, null, EventHandleType.InUpdate);
    }
}
