/*
 * On success, sets the player's head icon to the avatar from the sent request, not the reply, and
 * broadcasts the change. Error code 1053 shows a game alert, and any other code is logged.
 */
using Net;
using ProtoBuf;

public class CP_ROLE_CHANGE_AVATAR_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode == 0)
        {
            Cmd.ChangeAvatar_Request send = null;
            if (_MsgSend != null)
            {
                send = _MsgSend.Deserialize<Cmd.ChangeAvatar_Request>();
            }

            // Without the request the new avatar is unknown, so nothing changes.
            if (send == null)
                return;

            Singleton<DataCenter>.Ins.m_PlayerData.headIconID = send.avatar;
            Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Role_Head_Icon_Change);
        }
        else if (_usErrorcode == 1053)
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData(210000027), null, null);
        }
        else
        {
            DebugEx.Error("Rehead ErrorId = " + _usErrorcode);
        }
    }
}
