/*
 * Turns the server's reply to a create-guild request into a Guild_Response and passes it to the
 * open create-guild panel. Error code 1818 shows a fixed alert, and any other nonzero code is
 * ignored.
 */
using ProtoBuf;
public class CP_CREATE_GUILD_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode == 0)
        {
            if ( _MsgBuffer != null)
            {
                Cmd.Guild_Response data = SerializerFunc.Deserialize<Cmd.Guild_Response>(_MsgBuffer);
                // The panel sets s_Instance in Start and clears it in OnDestroy, so a reply that
                // arrives after the panel closes is dropped.
                if(CreateGuildLogic.s_Instance != null)
                {
                    CreateGuildLogic.s_Instance.OnReceiveCreateGuildData(data);
                }
            }
        }
        else if(_usErrorcode == 1818)
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopNormal, MsgAlertType.kMsgSecondAlert, new CombatEventData(210000060));
        }
    }

}
