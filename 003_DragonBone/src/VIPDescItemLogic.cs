/*
 * Fills one VIP level entry with its label, required crystal count, localized description and the
 * rewards of that level's VIP activity. SetVIPLevel derives both the VIP row key and the activity
 * key from the level and spawns two or three award slots. It sets the claim button from the
 * player's VIP level and the activity's claimed state, then centers the award row. A click
 * disables the button, records the activity as ended locally and sends the extract request. When
 * the activity type still has a pending count, the click also lowers it.
 */
using UnityEngine;
using System.Collections.Generic;

public class VIPDescItemLogic : MonoBehaviour
{
    public UILabel VIPLevelLabelLeft;
    public UILabel VIPDescLabel;
    public GameObject AwardItemLayer;
    public GameObject GetRewardBtn;
    public UILabel NeeddedGem;  
    public int VIPLevel;

    public UILabel NeedChargeLabel;
    public UILabel TitleLabel;
    public UILabel VIPGiftLabel;
    public UILabel GetGiftBtnLabel;

    private List<GameObject> mAwardItemList = new List<GameObject>();

    /// <summary>
    /// Guards the one-time capture of the award layer's starting position, so repeated SetVIPLevel
    /// calls shift from the original spot and not from an already shifted one.
    /// </summary>
    private bool hasSet = false;

    private Vector3 oriAwardItemPos;
    private int m_iSelectActiveID;

    void Start()
    {
        NeedChargeLabel.text = Localization.Localize("prefabs_29_01");
        TitleLabel.text = Localization.Localize("prefabs_29_02");
        VIPGiftLabel.text = Localization.Localize("prefabs_29_03");
        
        UIEventListener.Get(GetRewardBtn).onClick = getBtnClick;
    }

    public void SetVIPLevel(int level)
    {
        VIPLevel = level;
        VIPLevelLabelLeft.text = "VIP"+level.ToString();

        int vipID = 320000000 + level;
        NeeddedGem.text =Singleton<ConfigMG>.Ins.m_VipTable.GetConfigByKey(vipID).NeedCrystalNums.ToString();

        string description ="Vip_Instructions_Vip"+level.ToString();
        VIPDescLabel.text = Localization.instance.Get(description);
        
        int ActivityID = 0;
        // The activity key is the offset plus the level, e.g. level 2 gives 170001002.
        ActivityID = 170001000 + level;
        
        ActivityConfig AC = Singleton<ConfigMG>.Ins.m_ActivityTable.GetConfigByKey(ActivityID) as ActivityConfig;
        m_iSelectActiveID = AC.ID;
        setAwardItem(AC.Prize1, AC.Quantity1);
        setAwardItem(AC.Prize2, AC.Quantity2);

        // The first two prizes are always added, and the third only when its ID is nonzero.
        int itemCount = 2;
        if (AC.Prize3 != 0)
        {
            setAwardItem(AC.Prize3, AC.Quantity3);
            itemCount++;
        }
        setRewardBtn(AC);
        refreshAward(itemCount);
    }

    void refreshAward(int ItemNum)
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
            UIGrid _Grid = AwardItemLayer.GetComponent<UIGrid>();
            Vector3 v_move = oriAwardItemPos;
            // Shifts right by half a cell for each missing slot to center fewer items: with a cell
            // width of 100 and 2 items, x moves by 100 * 1 / 2 = 50.
            v_move.x += _Grid.cellWidth * (3-ItemNum)/2;
            AwardItemLayer.transform.localPosition = v_move;
        }
        
        // Reposition runs 0.02 s later through Invoke, so it lays out the children added during
        // this call.
        Invoke("refreshAwardGrid", 0.02f);
    }

    void refreshAwardGrid()
    {
        AwardItemLayer.GetComponent<UIGrid>().Reposition();
    }
    
    void setAwardItem(int templateidx, int itemNum)
    {
        ItemConfig _config = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(templateidx) as ItemConfig;       
        GameObject _awardprefab = Singleton<InputOutputMG>.Ins.LoadResource("Prefab/UI/Award/AwardItem");
        GameObject AwardItem = NGUITools.AddChild(AwardItemLayer, _awardprefab);
        mAwardItemList.Add(AwardItem);
        AwardItem.GetComponent<AwardItemSlot>().SetItemData(_config.ID, itemNum, true, Vector3.zero);

        AwardItem.GetComponent<AwardItemSlot>().NameLaber.text = "";
    }

    void setRewardBtn(ActivityConfig ac)
    {
        bool valid = ValidateActive(ac);
        bool posted = BenefitActivityData.IsPostingActive(ac);
      
        // An already claimed activity shows its After text and stays disabled, even when the VIP
        // level qualifies.
        if (posted)
        {
            valid = false;
            UnityUtility.SetChildObjectValue(GetRewardBtn, "Label", Localization.instance.Get(ac.After));
        }
        else
        {
            UnityUtility.SetChildObjectValue(GetRewardBtn, "Label", Localization.instance.Get(ac.Before));
        }

        UIButton button = GetRewardBtn.GetComponent<UIButton>();
        button.isEnabled =valid;
        button.UpdateColor(valid, true);


    }

    /// <summary>
    /// Qualifies when the player's VIP level is at least Condition1, e.g. level 3 passes Condition1
    /// 3 but level 2 does not.
    /// </summary>
    public static bool ValidateActive(ActivityConfig ac)
    {
        if (Singleton<DataCenter>.Ins.m_PlayerData.VIPLevel < ac.Condition1)
        {
            return false;
        }
        return true;

    }

    void getBtnClick(GameObject obj)
    {
        ActivityConfig ac = Singleton<ConfigMG>.Ins.m_ActivityTable.GetConfigByKey(m_iSelectActiveID) as ActivityConfig;
        UIButton button = GetRewardBtn.GetComponent<UIButton>();
        // The button is disabled and relabeled at once, without waiting for a server reply.
        button.isEnabled = false;

        UnityUtility.SetChildObjectValue(obj, "Label", Localization.instance.Get(ac.After));

        BenefitActivityData.s_Instance.AddEndActive(m_iSelectActiveID);

        Cmd.Activity_Request req = new Cmd.Activity_Request();
        req.actid = m_iSelectActiveID;

        BaseMonoMG<NetMG>.Ins.SendToMainSrv(Net.NetProtocol.CP_EXTRACT_ACTIVITY, req);

        // Lowers the count only when it is above zero, so this path never takes it negative.
        if ( BenefitActivityData.s_Instance.ActivitySubItemCount(ac.Type) > 0)
        {
            BenefitActivityData.s_Instance.SubActivitySubItemCount(ac.Type);
            // This updates a BenefitActivityPanel clone only when one is open; with none open,
            // Find returns null and the update is skipped.
            GameObject benefitPanel = GameObject.Find("BenefitActivityPanel(Clone)");
            if (benefitPanel != null)
            {
                benefitPanel.GetComponent<BenefitActivityLogic>().UpdateActivityItemCount(ac.Type);
            }

        }
    }

}
