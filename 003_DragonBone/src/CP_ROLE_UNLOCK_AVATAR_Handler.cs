/*
 * On success, records the unlocked avatar taken from the sent request and charges its unlock item
 * cost. It then shows a confirmation alert and broadcasts the unlock plus a menu notice update.
 * Error codes are only logged.
 */
using System;
using Net;
using ProtoBuf;

public class CP_ROLE_UNLOCK_AVATAR_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode == 0)
        {
            Cmd.UnlockAvatar_Request send = null;
            if (_MsgSend != null)
            {
                send = _MsgSend.Deserialize<Cmd.UnlockAvatar_Request>();
            }

            if (send == null)
                return;
            // The contains check prevents duplicates, and the head data list is rebuilt only when
            // the avatar is new.
            if (!Singleton<DataCenter>.Ins.m_lstActiveHeadIconlist.Contains(send.avatar))
            {
                Singleton<DataCenter>.Ins.m_lstActiveHeadIconlist.Add(send.avatar);
                ReheadIconPanel.InitMercenaryHeadDataList();
            }

            MercenaryHeadConfig config = Singleton<ConfigMG>.Ins.m_MercenaryHeadTable.GetConfigByKey(send.avatar);
            // The item is charged only when a config is found whose HeadType is not 1 and whose
            // Ulock and UlockID are both positive, even if the avatar was already listed.
            if (config != null && config.HeadType != 1 && config.Ulock > 0 && config.UlockID > 0)
            {
                Singleton<GlobalMG>.Ins.m_PlayDataController.DeleteItemFromConfigID(config.UlockID, config.UlockNum);
            }

            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData(210100123), null, null);

            Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Role_Head_Icon_Unlock);
            Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Menu_Notice_Update, NoticeType.HeadIconUnlock);
        }
        else
        {
            DebugEx.Error("Rehead ErrorId = " + _usErrorcode);
        }
    }
}
