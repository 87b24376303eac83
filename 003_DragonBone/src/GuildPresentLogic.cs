/*
 * Lets the player donate up to three kinds of items to their guild, then applies the result when
 * the server answers. Start binds the buttons and fills the three item slots from the union staff
 * config table. It also records how many of each item the player owns as that slot's maximum.
 * Pressing the donate button reads each slot's typed count, caps it at that maximum and sends the
 * non-zero entries in one request; the counts sent are kept in m_ItemCounts.
 * CP_DONATE_GUILD_Handler decodes the reply and passes it to the live instance, whose
 * ReceiveDonateGuildData charges those kept counts, updates the guild detail panel and closes this
 * panel.
 */
using System.Collections.Generic;
using UnityEngine;
using Net;
using ProtoBuf;

public class GuildPresentLogic : MonoBehaviour
{
    /// <summary>
    /// Set in Start and cleared in OnDestroy so the reply handler can reach the open panel; it is
    /// null while no panel exists.
    /// </summary>
    public static GuildPresentLogic s_Instance;

    /// <summary>
    /// Earliest time at which the next donate click is accepted; see OnPresentButtonClicked.
    /// </summary>
    float m_LastButtonClickTime;

    /// <summary>
    /// Per-slot data for the three slots Item0 to Item2: the config ID of each slot, the owned item
    /// count used as the input cap, and the count last sent to the server.
    /// </summary>
    int[] m_PresentConfigIDs = new int[3];
    int[] m_ItemCountMaxs = new int[3];
    int[] m_ItemCounts = new int[3];

    void Start()
    {
        s_Instance = this;

        // 返回按钮
        GameObject BackBtn = null;
		UnityUtility.FindChildTraversing(gameObject.transform, "BackButton", ref BackBtn);
        UIEventListener.Get(BackBtn).onClick = OnBackBtnClicked;

        // 赠送按钮
        GameObject PresentButton = null;
		UnityUtility.FindChildTraversing(gameObject.transform, "PresentButton", ref PresentButton);
        UIEventListener.Get(PresentButton).onClick = OnPresentButtonClicked;

        // Equal to Time.time, so a donate click handled in this same frame is still rejected by
        // the >= check.
        m_LastButtonClickTime = Time.time;

        // 初始化数据
        ShowItemData();

        // 设置每个社团道具数量加减按钮的事件处理
        SetItemButtonEvents();
    }

    /// <summary>
    /// Fills the slot's count input with the owned maximum. The button's own name is its slot index
    /// (SetItemButtonEvents finds it by "0", "1", "2"), so a button named "2" selects
    /// m_ItemCountMaxs[2].
    /// </summary>
    private void ClickChildItem(GameObject obj)
    {
        int iIndex;
        int.TryParse(obj.name, out iIndex);

        GameObject InputValue = obj.transform.parent.Find("CountInput").gameObject;
        UnityUtility.SetChildObjectValue(InputValue, "InputText", m_ItemCountMaxs[iIndex].ToString());
    }

    private void SetItemButtonEvents()
    {
        UIEventListener.VoidDelegate setPlusEvent = ClickChildItem;
        // Finds the child named by the index inside each slot and wires it to ClickChildItem.
        for (int i = 0; i < 3; i++)
        {
            GameObject child = transform.Find("Item" + i.ToString()).gameObject;

            GameObject gmaxbutton = null;
            UnityUtility.FindChildTraversing(child.transform, i.ToString(), ref gmaxbutton);
            UIEventListener.Get(gmaxbutton).onClick = setPlusEvent;
        }
    }

    /// <summary>
    /// Assigns config entries to slots in the dictionary's enumeration order: the first entry goes
    /// to Item0, the next to Item1 and so on.
    /// </summary>
    private void ShowItemData()
    {
        int iIndex = 0;
        Dictionary<int, UnionStaffConfig> StaffConfigs = Singleton<ConfigMG>.Ins.m_UnionStaffTable.GetConfig();
        foreach (KeyValuePair<int, UnionStaffConfig> config in StaffConfigs)
        {
            FillItemData(iIndex, config.Value.ItemID, config.Value.ID);

            iIndex++;
        }

    }

    void OnDestroy()
    {
        s_Instance = null;
    }

    void FillItemData(int iIndex, int ItemID, int iConfigID)
    {
        // Stored before the lookups below, so the slot's config ID is recorded even when the item
        // config is missing.
        m_PresentConfigIDs[iIndex] = iConfigID;
        GameObject child = gameObject.transform.FindChild("Item" + iIndex.ToString()).gameObject;
        if (child == null)
        {
            return;
        }

        child.SetActive(true);
        ItemConfig itemconfig = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(ItemID);
        if (itemconfig == null)
        {
            return;
        }

        UnityUtility.SetChildObjectImage(child, "ItemIcon", itemconfig.IconAtlas, itemconfig.IconName, Vector2.zero);
        UnityUtility.SetChildObjectLocalication(child, "ItemName", itemconfig.NameKey);
        int iCount = Singleton<GlobalMG>.Ins.m_PlayDataController.GetItemNumByConfigId(ItemID);

        UnityUtility.SetChildObjectValue(child, "ItemCount", string.Format("（拥有{0:d}个）", iCount));
        // The owned count is both the cap applied in OnPresentButtonClicked and the value the max
        // button writes into the input.
        m_ItemCountMaxs[iIndex] = iCount;
        UnityUtility.SetChildObjectVisible(child, "HighlightItemIconBg", false);
    }

    void Update()
    {
        
    }


    void OnPresentButtonClicked(GameObject obj)
    {
        // Throttle: a click at t=10.0 passes and pushes the limit to 10.5; a click at 10.3 is
        // dropped, and one at 10.6 passes.
        if (m_LastButtonClickTime >= Time.time)
        {
            return;
        }
        m_LastButtonClickTime = Time.time + 0.5f;
        Cmd.GuildDonate_List GuildDonateData = new Cmd.GuildDonate_List();

        for (int i = 0; i < 3; i++)
        {
            GameObject child = transform.Find("Item" + i.ToString()).gameObject;
            GameObject ValueLeftButton = child.transform.Find("CountInput").gameObject;
            UILabel inputLabel = ValueLeftButton.GetComponentInChildren<UILabel>();
            int iValue = 0;
            // Text that is not a number leaves iValue at 0, so that slot is skipped.
            int.TryParse(inputLabel.text, out iValue);

            // Caps the request at what the player owns: typing 7 with 5 owned sends 5, while a
            // result of zero or less sends nothing for that slot.
            int iNewValue = Mathf.Min(iValue, m_ItemCountMaxs[i]);
            m_ItemCounts[i] = 0;
            if (iNewValue > 0)
            {
                Cmd.GuildDonate_Request subdata = new Cmd.GuildDonate_Request();
                subdata.tid = m_PresentConfigIDs[i];
                subdata.num = iNewValue;
                // Kept for the reply handler, which charges these counts. A slot that sends
                // nothing here is stored as 0.
                m_ItemCounts[i] = iNewValue;
                GuildDonateData.list.Add(subdata);
            }
        }

        // Nothing is sent when every slot came out as 0.
        if (GuildDonateData.list.Count > 0)
        {
            BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_DONATE_GUILD, GuildDonateData);
        }
    }

    void OnBackBtnClicked(GameObject obj)
    {
        UiFactory.Ins.UnshowUI(this.gameObject, UIEffectType.None);
    }
    /// <summary>
    /// The reply handler passes null when the server returned an error or no buffer; in that case
    /// only the panel is closed.
    /// </summary>
    public void ReceiveDonateGuildData(Cmd.Guild_Response reponse_data)
    {
        if (reponse_data != null && GuildDetailLogic.s_Instance != null)
        {
            // Guild exp gained, measured against the value the detail panel still holds before the
            // response is handed to it below; for example 1250 - 1100 = 150 is shown in the alert.
            int iGuildExp = reponse_data.guildexp - GuildDetailLogic.s_Instance.m_GuildData.guildexp;
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert,
                    GameAlertType.kPopWithCombatEventData,
                    MsgAlertType.kNone,
                    new CombatEventData(210100077, iGuildExp.ToString(), false, false));
            int iContribution = 0;
            Dictionary<int, UnionStaffConfig> StaffConfigs = Singleton<ConfigMG>.Ins.m_UnionStaffTable.GetConfig();
            // Uses the counts saved at send time, not the current inputs. Example: counts 5, 0, 2
            // with AddContribution 10, 20, 30 give 50 + 0 + 60 = 110 contribution, and slots
            // stored as 0 add nothing to the total.
            for (int i = 0; i < 3; i++)
            {
                // Looks the staff config up again by the config ID saved in FillItemData; its
                // ItemID selects which owned item is reduced.
                UnionStaffConfig StaffConfig = StaffConfigs[m_PresentConfigIDs[i]];
                iContribution += StaffConfig.AddContribution * m_ItemCounts[i];
                // 从玩家身上减少道具
                Singleton<GlobalMG>.Ins.m_PlayDataController.DeleteItemFromConfigID(StaffConfig.ItemID, m_ItemCounts[i]);
            }

            GuildDetailLogic.s_Instance.ChangeSelfContribution(iContribution);
            GuildDetailLogic.s_Instance.OnReceiveGuildData(reponse_data);
        }

        UiFactory.Ins.UnshowUI(this.gameObject, UIEffectType.None);
    }
}


/// <summary>
/// Decodes the donate reply only when the error code is 0 and a buffer arrived, and otherwise
/// passes null. With no open panel the reply is dropped.
/// </summary>
public class CP_DONATE_GUILD_Handler : IBaseMsgHandler
{
    public CP_DONATE_GUILD_Handler()
    {
    }
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        Cmd.Guild_Response reponse_data = null;

        if (_usErrorcode == 0)
        {
            if (_MsgBuffer != null)
            {
                reponse_data = SerializerFunc.Deserialize<Cmd.Guild_Response>(_MsgBuffer);
            }
        }

        if (GuildPresentLogic.s_Instance != null)
        {
            GuildPresentLogic.s_Instance.ReceiveDonateGuildData(reponse_data);
        }
    }
}
