/*
 * Turns message-id notifications into on-screen UI. Four NotificationMG listeners, registered in
 * Awake and removed in OnDestroy, each look up a MessageConfig by id and branch on its
 * MessageType. PopupMessageBox configs instantiate a dialog prefab under popupRoot, chosen by
 * PopupType; the dialog is recorded in UiFactory's cache and gets the config and button callbacks
 * through its MsgPopBoxPanelScript. WarningText configs instantiate a short-lived text under
 * warningRoot and push earlier ones upward; for combat data with PopupType 1 a fight-change
 * display is used instead of the text. popWarningTexts is the shared state that orders those
 * stacked warnings, newest first.
 */
using UnityEngine;
using System.Collections.Generic;

public class MsgPanelScript : MonoBehaviour {

    public GameObject popupRoot; //ui中环弹出的MsgBox的Grid，弹出模式框或者透明框
    public GameObject warningRoot; //用于放提示字，短暂出现的
    /// <summary>
    /// Warnings created so far, newest at index 0. Entries are never removed here, so destroyed
    /// ones stay in the list and Unity's null comparison skips them.
    /// </summary>
    private List<GameObject> popWarningTexts = new List<GameObject>();
  
    public void Awake()
    {
        // Each subscription's generic argument list matches its handler's parameters. OnDestroy
        // repeats the same four with identical types to undo them.
        NotificationMG.Ins.AddListener<int, MsgPanelBoxDelegate, MsgPanelBoxDelegate> (AllEvent.Popup_One_Message, OnPopupOneMessage);
        NotificationMG.Ins.AddListener<int, string, MsgPanelBoxDelegate, MsgPanelBoxDelegate>(AllEvent.Popup_One_Message_With_Text, OnPopupOneMessage1);
        NotificationMG.Ins.AddListener<int, string, MsgPanelBoxDelegate, MsgPanelBoxDelegate>(AllEvent.Popup_One_Message_Only_Text, OnPopupOneMessageOnlyText);
        NotificationMG.Ins.AddListener<CombatEventData, MsgPanelBoxDelegate, MsgPanelBoxDelegate>(AllEvent.Popup_One_Message_With_CombatEventData, OnPopupOneMessageCombatEventData);
        LoadPrefabs();
    }

    private void LoadPrefabs()
    {
    }
       
    public void OnDestroy()
    {
        NotificationMG.Ins.RemoveListener<int, MsgPanelBoxDelegate, MsgPanelBoxDelegate>(AllEvent.Popup_One_Message, OnPopupOneMessage);
        NotificationMG.Ins.RemoveListener<int, string, MsgPanelBoxDelegate, MsgPanelBoxDelegate>(AllEvent.Popup_One_Message_With_Text, OnPopupOneMessage1);
        NotificationMG.Ins.RemoveListener<int, string, MsgPanelBoxDelegate, MsgPanelBoxDelegate>(AllEvent.Popup_One_Message_Only_Text, OnPopupOneMessageOnlyText);
        NotificationMG.Ins.RemoveListener<CombatEventData, MsgPanelBoxDelegate, MsgPanelBoxDelegate>(AllEvent.Popup_One_Message_With_CombatEventData, OnPopupOneMessageCombatEventData);
    }

    public void OnPopupOneMessage(int msgId, MsgPanelBoxDelegate button1Del, MsgPanelBoxDelegate button2Del)
    {
        // The id must exist in m_MessageTable. MessageType values other than PopupMessageBox and
        // WarningText show nothing.
        MessageConfig msgCfg = ConfigMG.Ins.m_MessageTable.GetConfigByKey(msgId);
        switch (msgCfg.MessageType)
        {
            case (byte)MessageType.PopupMessageBox:
                _ShowPopupMessageBox(msgCfg, button1Del, button2Del);
                break;
            case (byte)MessageType.WarningText:
                _ShowWarningText(msgCfg);
                break;
        }
    }

    /// <summary>
    /// Differs from OnPopupOneMessage1 only in passing true for bOnlyShowText, so the dialog shows
    /// text1 as is instead of formatting it into the localized MessageContent. Both handlers treat
    /// warnings the same way.
    /// </summary>
    public void OnPopupOneMessageOnlyText(int msgId, string text1, MsgPanelBoxDelegate button1Del, MsgPanelBoxDelegate button2Del)
    {
        MessageConfig msgCfg = ConfigMG.Ins.m_MessageTable.GetConfigByKey(msgId);
        switch (msgCfg.MessageType)
        {
            case (byte)MessageType.PopupMessageBox:
                _ShowPopupMessageBox(msgCfg, text1, button1Del, button2Del, true);
                break;
            case (byte)MessageType.WarningText:
                _ShowWarningText(msgCfg, text1);
                break;
        }
    }

    /// <summary>
    /// Passes false, so text1 is formatted into the localized MessageContent of the dialog.
    /// </summary>
    public void OnPopupOneMessage1(int msgId, string text1, MsgPanelBoxDelegate button1Del, MsgPanelBoxDelegate button2Del)
    {
        MessageConfig msgCfg = ConfigMG.Ins.m_MessageTable.GetConfigByKey(msgId);
        switch (msgCfg.MessageType)
        {
            case (byte)MessageType.PopupMessageBox:
                _ShowPopupMessageBox(msgCfg, text1, button1Del, button2Del, false);
                break;
            case (byte)MessageType.WarningText:
                _ShowWarningText(msgCfg, text1);
                break;
        }
    }
    
    /// <summary>
    /// CombatEventData carries the arguments in its object slots. m_FirstObject holds the int
    /// message id, and m_SecondObject holds the text, or an int for the fight-change warning.
    /// m_ThirdObject holds the warning's float flag and m_ForthObject the dialog's only-text flag.
    /// Each cast unboxes, so a slot holding another type throws.
    /// </summary>
    public void OnPopupOneMessageCombatEventData(CombatEventData data, MsgPanelBoxDelegate button1Del, MsgPanelBoxDelegate button2Del)
    {
        int msgId = (int)data.m_FirstObject;
        // Unknown ids are dropped silently here, before GetConfigByKey is reached.
        if (ConfigMG.Ins.m_MessageTable.GetConfig().ContainsKey(msgId) == false)
        {
            return;
        }
        MessageConfig msgCfg = ConfigMG.Ins.m_MessageTable.GetConfigByKey(msgId);
        switch (msgCfg.MessageType)
        {
            case (byte)MessageType.PopupMessageBox:
                _ShowPopupMessageBox(msgCfg, (string)data.m_SecondObject, button1Del, button2Del, (bool)data.m_ForthObject);
                break;
            case (byte)MessageType.WarningText:
                _ShowWarningText(msgCfg, data);
                break;
        }
    }

    /// <summary>
    /// Stores the newest dialog under the MsgPanel key in UiFactory's cachePrefab and overwrites
    /// any earlier entry, so the cache refers only to the last box shown.
    /// </summary>
    void _InsertToUiFactory(GameObject msgBox)
    {
        if (UiFactory.Ins.cachePrefab.ContainsKey(UiPrefabName.MsgPanel) == true)
        {
            UiFactory.Ins.cachePrefab[UiPrefabName.MsgPanel] = msgBox;
        }
        else
        {
            UiFactory.Ins.cachePrefab.Add(UiPrefabName.MsgPanel, msgBox);
        }
    }

    void _ShowWarningText(MessageConfig msgCfg)
    {
        // Before a warning is added, every live one moves up 30 local units. Three warnings in a
        // row end at y+60, y+30 and y, with the newest lowest.
        for (int i = 0; i < popWarningTexts.Count; ++i)
        {
            if (popWarningTexts[i] != null)
            {
                popWarningTexts[i].transform.localPosition = popWarningTexts[i].transform.localPosition + new Vector3(0,30,0);
            }
        }
        GameObject go = null;
        GameObject prefab = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Prefab/UI/MsgPanel/MsgWarningText", typeof(GameObject)) as GameObject;
        go = NGUITools.AddChild(warningRoot, prefab);
        // Inserting at 0 keeps the list newest-first, which matches the upward shift above.
        popWarningTexts.Insert(0, go);

        MsgWarningTextScript textScript = go.GetComponent<MsgWarningTextScript>();
        textScript.updateMsgBoxByConfig(msgCfg);
    }

    /// <summary>
    /// Stacks the same way as the one-argument overload. text1 goes to the label script, which
    /// decides how to combine it with the template.
    /// </summary>
    void _ShowWarningText(MessageConfig msgCfg, string text1)
    {
        for (int i = 0; i < popWarningTexts.Count; ++i)
        {
            if (popWarningTexts[i] != null)
            {
                popWarningTexts[i].transform.localPosition = popWarningTexts[i].transform.localPosition + new Vector3(0,30,0);
            }
        }
        GameObject go = null;
        GameObject prefab = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Prefab/UI/MsgPanel/MsgWarningText", typeof(GameObject)) as GameObject;
        go = NGUITools.AddChild(warningRoot, prefab);
        popWarningTexts.Insert(0, go);

        MsgWarningTextScript textScript = go.GetComponent<MsgWarningTextScript>();
        textScript.updateMsgBoxByConfig(msgCfg, text1);
    }

    void _ShowWarningText(MessageConfig msgCfg, CombatEventData data)
    {
        for (int i = 0; i < popWarningTexts.Count; ++i)
        {
            if (popWarningTexts[i] != null)
            {
                popWarningTexts[i].transform.localPosition = popWarningTexts[i].transform.localPosition + new Vector3(0, 30, 0);
            }
        }
        //0表示提示之病文字，1表示可以显示战斗力变化图等
        if (msgCfg.PopupType == 1)
        {
            // PopupType 1 shows the fight-change prefab and reads m_SecondObject as an int. It
            // joins popWarningTexts, so later warnings push it up too.
            GameObject go = null;
            GameObject prefab = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Prefab/UI/MsgPanel/PopBoxFightChanged", typeof(GameObject)) as GameObject;
            go = NGUITools.AddChild(warningRoot, prefab);
            popWarningTexts.Insert(0, go);
            MsgFightChangedScript textScript = go.GetComponent<MsgFightChangedScript>();
            textScript.setFightChanged((int)data.m_SecondObject);
        }
        else
        {
            GameObject go = null;
            GameObject prefab = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Prefab/UI/MsgPanel/MsgWarningText", typeof(GameObject)) as GameObject;
            go = NGUITools.AddChild(warningRoot, prefab);
            popWarningTexts.Insert(0, go);
            MsgWarningTextScript textScript = go.GetComponent<MsgWarningTextScript>();
            // Set before the pop-up tween ends, because OnFinishedPopup reads it to decide whether
            // the text drifts.
            textScript.IsNeedFloat = (bool)data.m_ThirdObject;
            textScript.updateMsgBoxByConfig(msgCfg, (string)data.m_SecondObject);
        }
    }

    void _ShowPopupMessageBox(MessageConfig msgCfg, MsgPanelBoxDelegate button1Del, MsgPanelBoxDelegate button2Del)
    {
        GameObject go = null;
        // Types 1 and 2 pick the icon-and-message prefab, and 3 and 4 the message-only one. go is
        // dereferenced after the switch, so the config's PopupType must be one of these four.
        switch(msgCfg.PopupType)
        {
            case (byte)MsgPopBoxTypeEnum.IconModalBox:
            case (byte)MsgPopBoxTypeEnum.IconTransparentBox:
                {
                    GameObject prefab = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Prefab/UI/MsgPanel/PopBoxIconAndMsg", typeof(GameObject)) as GameObject;
                    go = NGUITools.AddChild(popupRoot, prefab);
                }

                break;
            case (byte)MsgPopBoxTypeEnum.TextModalBox:
            case (byte)MsgPopBoxTypeEnum.TextTransparentBox:
                {
                    GameObject prefab = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Prefab/UI/MsgPanel/PopBoxOnlyMsg", typeof(GameObject)) as GameObject;
                    go = NGUITools.AddChild(popupRoot, prefab);
                }

                break;
        }
        _InsertToUiFactory(go);
        MsgPopBoxPanelScript infoScript = go.GetComponent<MsgPopBoxPanelScript>();
        infoScript.updateMsgBoxByConfig(msgCfg, button1Del, button2Del);
    }

    /// <summary>
    /// Chooses the prefab the same way as the three-argument overload. text1 and bOnlyShowText are
    /// passed through to the box script.
    /// </summary>
    void _ShowPopupMessageBox(MessageConfig msgCfg, string text1, MsgPanelBoxDelegate button1Del, MsgPanelBoxDelegate button2Del, bool bOnlyShowText)
    {
        GameObject go = null;
        switch (msgCfg.PopupType)
        {
            case (byte)MsgPopBoxTypeEnum.IconModalBox:
            case (byte)MsgPopBoxTypeEnum.IconTransparentBox:
                {
                    GameObject prefab = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Prefab/UI/MsgPanel/PopBoxIconAndMsg", typeof(GameObject)) as GameObject;
                    go = NGUITools.AddChild(popupRoot, prefab);
                }

                break;
            case (byte)MsgPopBoxTypeEnum.TextModalBox:
            case (byte)MsgPopBoxTypeEnum.TextTransparentBox:
                {
                    GameObject prefab = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Prefab/UI/MsgPanel/PopBoxOnlyMsg", typeof(GameObject)) as GameObject;
                    go = NGUITools.AddChild(popupRoot, prefab);
                }
                break;
        }

        _InsertToUiFactory(go);
        MsgPopBoxPanelScript infoScript = go.GetComponent<MsgPopBoxPanelScript>();
        infoScript.updateMsgBoxByConfig(msgCfg, text1, button1Del, button2Del, bOnlyShowText);
    }
}
