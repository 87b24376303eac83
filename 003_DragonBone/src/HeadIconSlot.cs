/*
 * Shows one selectable avatar in a head icon list and turns clicks on it into avatar requests to
 * the main server. SetHeadIconData must be called first: it stores the avatar data and draws the
 * icon, quality frame and cover. Through UpdateNotifyState it also decides whether a locked avatar
 * can be unlocked now, keeping the answer in m_bCanExchange. OnClick branches on the lock flag,
 * that decision and the requirement type. Unlockable avatars send an unlock request, either
 * directly or after a confirm prompt, and locked ones show what they need. An unlocked avatar that
 * is not the current one sends a change request.
 */
using Cmd;
using Net;
using UnityEngine;

public class HeadIconSlot : MonoBehaviour
{
    public UITexture Texture;
    public UITexture CoverTexture;
    public UISprite IconQualitySprite;
    public m_callback mCallback;
    private int headIconID;
    private MercenaryHeadData currentHeadIconData;
    public GameObject m_goNotifyPot;
    public UITexture m_texNotifyPot;
    /// <summary>
    /// True only while the avatar is locked and its unlock requirement is met. It is set by
    /// UpdateNotifyState and read by OnClick, so it is only as fresh as the last SetHeadIconData
    /// call.
    /// </summary>
    private bool m_bCanExchange;

    private void OnClick()
    {
        // Reads currentHeadIconData, which is only set by SetHeadIconData; a click before that
        // call finds it null.
        if (this.currentHeadIconData.bLock)
        {
            if (this.m_bCanExchange)
            {
                // iType 0 means the requirement is a count of the item iUlockNeedItemID. iType 1
                // means a role with that ID at quality iUlockNeedItemNum or higher, as
                // UpdateNotifyState checks.
                if (this.currentHeadIconData.iType == 0)
                {
                    // Spending item 120601001 asks for confirmation first and shows the amount;
                    // any other item is spent without a prompt.
                    if (this.currentHeadIconData.iUlockNeedItemID == 120601001)
                    {
                        BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopWithCombatEventData, MsgAlertType.kMsgSecondAlert, new CombatEventData(210000145, this.currentHeadIconData.iUlockNeedItemNum.ToString(), false, false), new MsgPanelBoxDelegate(this.SecondConfirmUnlockAvatar), null);
                    }
                    else
                    {
                        this.SecondConfirmUnlockAvatar();
                    }
                }
                else if (this.currentHeadIconData.iType == 1)
                {
                    this.SecondConfirmUnlockAvatar();
                }
            }
            else if (this.currentHeadIconData.iType == 0)
            {
                if (this.currentHeadIconData.iUlockNeedItemID == 120601001)
                {
                    // For item 120601001, the prompt's accept callback opens the charge panel
                    // through TokenIsNotEnoughSecondConfirm.
                    BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopWithCombatEventData, MsgAlertType.kMsgSecondAlert, new CombatEventData(this.currentHeadIconData.iUlockMessage, this.currentHeadIconData.iUlockNeedItemNum.ToString(), false, false), new MsgPanelBoxDelegate(this.TokenIsNotEnoughSecondConfirm), null);
                }
                else
                {
                    string str = Localization.instance.Get("message_error_00120");
                    ItemConfig configByKey = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(this.currentHeadIconData.iUlockNeedItemID);
                    if (configByKey != null)
                    {
                        // The localized template gets the needed count as {0} and the localized
                        // item name as {1}. If the item config is missing, no alert is shown.
                        string message = string.Format(str, this.currentHeadIconData.iUlockNeedItemNum, Localization.instance.Get(configByKey.NameKey));
                        BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopWithCombatEventData, MsgAlertType.kNone, new CombatEventData(this.currentHeadIconData.iUlockMessage, message, false, false), null, null);
                    }
                }
            }
            else if (this.currentHeadIconData.iType == 1)
            {
                BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData(this.currentHeadIconData.iUlockMessage), null, null);
            }
        }
        else if (this.currentHeadIconData.ID != Singleton<DataCenter>.Ins.m_PlayerData.headIconID)
        {
            ChangeAvatar_Request body = new ChangeAvatar_Request();
            body.avatar = this.currentHeadIconData.ID;
            BaseMonoMG<NetMG>.Ins.SendToMainSrv<ChangeAvatar_Request>(NetProtocol.CP_ROLE_CHANGE_AVATAR, body);
        }
    }

    private void SecondConfirmUnlockAvatar()
    {
        UnlockAvatar_Request body = new UnlockAvatar_Request();
        body.avatar = this.currentHeadIconData.ID;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<UnlockAvatar_Request>(NetProtocol.CP_ROLE_UNLOCK_AVATAR, body);
    }

    public void SetHeadIconData(MercenaryHeadData data, int iDataIndex)
    {
        if (data != null)
        {
            // A null data argument leaves the slot unchanged; iDataIndex is not used here.
            this.currentHeadIconData = data;
            this.headIconID = data.ID;
            this.SetIconTexture(this.currentHeadIconData);
            this.SetIconQualitySprite();
            // A locked avatar gets a black cover, the avatar currently in use gets shade_16, and
            // any other avatar gets no cover.
            if (this.currentHeadIconData.bLock)
            {
                this.SetCoverTexture("black");
            }
            else if (data.ID == Singleton<DataCenter>.Ins.m_PlayerData.headIconID)
            {
                this.SetCoverTexture("shade_16");
            }
            else
            {
                this.SetCoverTexture(string.Empty);
            }
            this.UpdateNotifyState();
        }
    }

    private void SetCoverTexture(string strCoverName)
    {
        // An empty name hides the cover instead of loading a texture.
        if (string.IsNullOrEmpty(strCoverName))
        {
            this.CoverTexture.enabled = false;
        }
        else
        {
            TexTexture textureByName = Singleton<TextureAtlasMG>.Ins.getTextureByName(strCoverName, "IconAtlas", null);
            if (textureByName != null)
            {
                // If the texture is not found, the previous cover texture is kept and the cover is
                // still enabled.
                textureByName.setUITexture(this.CoverTexture);
            }
            this.CoverTexture.enabled = true;
        }
    }

    private void SetIconQualitySprite()
    {
        // The frame sprite name is built from the quality, e.g. quality 3 gives slot_3_1.
        this.IconQualitySprite.spriteName = "slot_" + this.currentHeadIconData.iQulityID.ToString() + "_1";
    }

    private void SetIconTexture(MercenaryHeadData iconConfig)
    {
        TexTexture textureByName = Singleton<TextureAtlasMG>.Ins.getTextureByName(iconConfig.ImageIcon, iconConfig.ImageAtlas, null);
        if (textureByName != null)
        {
            textureByName.setUITexture(this.Texture);
        }
    }

    private void Start()
    {
        TexTexture textureByName = Singleton<TextureAtlasMG>.Ins.getTextureByName("slot_6_1", "IconAtlas", null);
        if (textureByName != null)
        {
            textureByName.setUITexture(this.m_texNotifyPot);
        }
        // Only x and y are set to 26; z keeps the prefab's value.
        Vector3 localScale = this.m_goNotifyPot.transform.localScale;
        float scale = 26f;
        localScale.y = scale;
        localScale.x = scale;
        this.m_goNotifyPot.transform.localScale = localScale;
    }

    private void TokenIsNotEnoughSecondConfirm()
    {
        // Opens the charge panel as a modal with a switch-in effect.
        UiFactory.Ins.ShowModalUI(UiPrefabName.ChargePanel, true, UIEffectType.SwitchIn);
    }

    private void UpdateNotifyState()
    {
        // Without a notify dot object nothing here runs, so m_bCanExchange is not updated.
        if (this.m_goNotifyPot != null)
        {
            if (this.currentHeadIconData.bLock)
            {
                if (this.currentHeadIconData.iType == 0)
                {
                    ItemData data = null;
                    // The item must be in the player's item map with at least the needed count,
                    // e.g. needing 5 and holding 5 passes.
                    if (Singleton<DataCenter>.Ins.m_PlayerData.m_ItemDatas.TryGetValue(this.currentHeadIconData.iUlockNeedItemID, out data) && (data.itemnum >= this.currentHeadIconData.iUlockNeedItemNum))
                    {
                        this.m_bCanExchange = true;
                        this.m_goNotifyPot.SetActive(true);
                        return;
                    }
                }
                else if (this.currentHeadIconData.iType == 1)
                {
                    RoleData roleData = null;
                    // The required role must be owned, and its quality must reach
                    // iUlockNeedItemNum.
                    if (Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas.TryGetValue(this.currentHeadIconData.iUlockNeedItemID, out roleData) && (roleData.GetQuality() >= this.currentHeadIconData.iUlockNeedItemNum))
                    {
                        this.m_bCanExchange = true;
                        this.m_goNotifyPot.SetActive(true);
                        return;
                    }
                }
            }
            // Reached for unlocked avatars, unknown types and unmet requirements alike.
            this.m_bCanExchange = false;
            this.m_goNotifyPot.SetActive(false);
        }
    }

    public delegate void m_callback(int thisIconID);
}
