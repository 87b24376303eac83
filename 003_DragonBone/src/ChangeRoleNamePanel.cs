/*
 * Lets the player pick a new role name and sends a rename request to the main server once local
 * checks pass and the player confirms. Start wires the two buttons, fills the labels from
 * localization and calls SetConsumeCoinNum. SetConsumeCoinNum looks up the token price of the next
 * rename and stores it in m_iNeedTokenNum. OnClickChangeNameBtn validates the typed name and
 * checks that price against the player's tokens, and only the confirm callback SecondConfirm sends
 * the request.
 */
using Cmd;
using Net;
using System;
using UnityEngine;

public class ChangeRoleNamePanel : MonoBehaviour
{
    private const int mc_iChangeRoleNameMaxTime = 4;
    public GameObject m_goCloseBtn;
    public GameObject m_goChangeNameBtn;
    public UILabel m_lblChangeBtnName;
    public UILabel m_lblTitle;
    public UILabel m_lblSubTitle;
    public UILabel m_lblConsumeText;
    public UILabel m_lblConsumeCoinNum;
    public UISprite m_sptConsumeCoinImg;
    public UIInput m_lblNewName;
    /// <summary>
    /// Token price of the next rename, set only by SetConsumeCoinNum; it stays 0 when no price row
    /// is found, so the balance check in OnClickChangeNameBtn then passes for any balance.
    /// </summary>
    private int m_iNeedTokenNum;

    private void OnClickChangeNameBtn(GameObject obj)
    {
        // Checks run in order and stop at the first failure: empty name, text error, keyword hit,
        // then too few tokens. Each failure shows its own alert.
        if (string.Equals(this.m_lblNewName.text, string.Empty))
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData(210000028), null, null);
        }
        else if (LoginMG.hasCrossScriptRisk(this.m_lblNewName.text) == CreateNameResult.TextError)
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData(210000029), null, null);
        }
        else if (LoginMG.hasCrossScriptRisk(this.m_lblNewName.text) == CreateNameResult.TextKeyWord)
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData(210100078), null, null);
        }
        else if (Singleton<GlobalMG>.Ins.m_PlayDataController.GetCurrencyNum(ResourceType.TOKEN) < this.m_iNeedTokenNum)
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData(210000020), null, null);
        }
        else
        {
            CombatEventData eventData = new CombatEventData(210000144);
            // All checks passed, so this shows a confirmation alert that includes the typed name;
            // SecondConfirm runs only if the player accepts.
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopWithCombatEventData, MsgAlertType.kMsgSecondAlert, new CombatEventData(210000144, this.m_lblNewName.text, false, false), new MsgPanelBoxDelegate(this.SecondConfirm), null);
        }
    }

    private void OnClickCloseBtn(GameObject obj)
    {
        // Closing destroys the whole panel object, so a reopened panel runs Start again and
        // re-reads the price.
        UnityEngine.Object.Destroy(base.gameObject);
    }

    private void SecondConfirm()
    {
        RoleRename_Request body = new RoleRename_Request();
        // The name is read from the input when the player confirms, not when the button was
        // pressed.
        body.name = this.m_lblNewName.text;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_ROLE_RENAME, body);
    }

    private void SetConsumeCoinNum()
    {
        Setting1Config configByKey = null;
        // The price row key follows the rename count: counts 0 to 3 map to Rename1 to Rename4,
        // e.g. renameCount 2 gives Rename3. Any other count, including a negative one, uses
        // Rename4.
        if ((Singleton<DataCenter>.Ins.m_PlayerData.renameCount >= 0) && (Singleton<DataCenter>.Ins.m_PlayerData.renameCount < 4))
        {
            configByKey = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("Rename" + (Singleton<DataCenter>.Ins.m_PlayerData.renameCount + 1));
        }
        else
        {
            configByKey = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("Rename" + 4);
        }
        // Without a price row the cost widgets are hidden and m_iNeedTokenNum keeps its previous
        // value.
        if (configByKey == null)
        {
            DebugEx.Error("Setting1Table can't find Rename info", new object[0]);
            this.ShowConsumeCoinNum(false);
            return;
        }
        this.m_lblConsumeCoinNum.text = configByKey.Value.ToString();
        this.m_iNeedTokenNum = configByKey.Value;
        this.ShowConsumeCoinNum(true);
        // A price of 0 is still stored, but the cost row is hidden.
        if (string.Equals(this.m_lblConsumeCoinNum.text, "0"))
        {
            this.ShowConsumeCoinNum(false);
        }
    }

    private void ShowConsumeCoinNum(bool bShow)
    {
        // Label, amount and coin icon are toggled together, so the cost row is either fully shown
        // or fully hidden.
        this.m_lblConsumeText.gameObject.SetActive(bShow);
        this.m_lblConsumeCoinNum.gameObject.SetActive(bShow);
        this.m_sptConsumeCoinImg.gameObject.SetActive(bShow);
    }

    private void Start()
    {
        UIEventListener.Get(this.m_goCloseBtn).onClick = new UIEventListener.VoidDelegate(this.OnClickCloseBtn);
        UIEventListener.Get(this.m_goChangeNameBtn).onClick = new UIEventListener.VoidDelegate(this.OnClickChangeNameBtn);
        this.m_lblChangeBtnName.text = Localization.instance.Get("Rename_005");
        this.m_lblTitle.text = Localization.instance.Get("Rename_002");
        this.m_lblSubTitle.text = Localization.instance.Get("Rename_003");
        this.m_lblConsumeText.text = Localization.instance.Get("Rename_004");
        // The price is computed once per panel lifetime here and is not refreshed after a rename.
        this.SetConsumeCoinNum();
    }
}
