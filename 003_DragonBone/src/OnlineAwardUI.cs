/*
 * Shows the prizes of the current online reward, s_CurrentOnlineItemID, in up to three item slots,
 * and sends the claim request from its award button. Start counts the nonzero prizes and lays out
 * the slots by that count. FillItemData fills or hides one Item child at a time. The claim reply
 * is handled by the CP_EXTRACT_ONLINEREWARD handler.
 */
using UnityEngine;

public class OnlineAwardUI : MonoBehaviour
{
    public static OnlineAwardUI s_Instance;
    // Use this for initialization
    void Start()
    {
        s_Instance = this;
        GameObject BackBtn = null;
        UnityUtility.FindChildTraversing(this.gameObject.transform, "BackButton", ref BackBtn);
        UIEventListener.Get(BackBtn).onClick = OnBackBtnClicked;
        GameObject AwardBtn = null;
        UnityUtility.FindChildTraversing(this.gameObject.transform, "AwardButton", ref AwardBtn);
        UIEventListener.Get(AwardBtn).onClick = OnGetAwardClicked;
        OnlineRewardsConfig config = Singleton<ConfigMG>.Ins.m_OnlineRewardsTable.GetConfigByKey(OnlineAwardScript.s_CurrentOnlineItemID);
        int count = 0;
        if (config.Prize1 > 0)
        {
            count++;
        }
        if (config.Prize2 > 0)
        {
            count++;
        } 
        if (config.Prize3 > 0)
        {
            count++;
        }

        // One prize goes in the middle slot Item1. Two prizes go in slots 0 and 1, moved to x =
        // -55 and 55. Otherwise all three slots keep their positions, and slots whose prize is 0
        // are hidden.
        if (count == 1)
        {
            FillItemData(0,0 , 0, 0);
            FillItemData(1, config.Prize1, config.Quantity1, 0);
            FillItemData(2, 0, 0, 0);
        }
        else if (count == 2)
        {
            FillItemData(0, config.Prize1, config.Quantity1, -55);
            FillItemData(1, config.Prize2, config.Quantity2, 55);
            FillItemData(2, 0, 0, 0);
        }
        else
        {
            FillItemData(0, config.Prize1, config.Quantity1, 0);
            FillItemData(1, config.Prize2, config.Quantity2, 0);
            FillItemData(2, config.Prize3, config.Quantity3, 0);
        }
    }

    void OnDestroy()
    {
        s_Instance = null;
    }
    
    void FillItemData(int iIndex, int id,int iCount,float fx)
    {
        GameObject obj = gameObject.transform.FindChild("Item" + iIndex.ToString()).gameObject;
        if (obj == null)
            return;
        // An ID of 0 hides the slot, and an fx of 0 leaves its x position untouched.
        if (id == 0)
        {
            obj.SetActive(false);
        }
        else
        {
            PopItemTipBox boxScript = obj.GetComponent<PopItemTipBox>();
            if (boxScript != null)
            {
                boxScript.SetItemID(id);
            }
            obj.SetActive(true);
            if (fx != 0)
            {
                UnityUtility.SetGameObjectLocalX(obj, fx);
            }
            ItemConfig config = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(id);
            // Without an item config the slot is still shown with its tip ID set, but its count
            // and icon are left unchanged.
            if (config == null)
                return;
            UnityUtility.SetChildObjectValue(obj, "ItemCount", iCount.ToString());
            UnityUtility.SetChildObjectImage(obj, "ItemIcon", config.IconAtlas, config.IconName, new Vector2());
            UnityUtility.SetChildObjectVisible(obj, "HighlightItemIconBg", false);
        }
    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnGetAwardClicked(GameObject obj)
    {
        Cmd.OnlineReward Cp_OnlineReward = new Cmd.OnlineReward();
        Cp_OnlineReward.templateidx = OnlineAwardScript.s_CurrentOnlineItemID;
        // The panel closes right after sending, without waiting for the reply.
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_EXTRACT_ONLINEREWARD, Cp_OnlineReward);
        UiFactory.Ins.UnshowUI(this.gameObject);
    }

    private void OnBackBtnClicked(GameObject obj)
    {
        UiFactory.Ins.UnshowUI(this.gameObject);
    }
};
