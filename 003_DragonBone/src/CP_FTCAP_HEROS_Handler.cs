/*
 * On success, broadcasts a hero-attribute check event carrying the type from the request that was
 * sent; nonzero codes are only logged.
 */
using Net;
using ProtoBuf;
using UnityEngine;

internal class CP_FTCAP_HEROS_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode == 0)
        {
            // Decodes the sent request, not the reply buffer, which this handler never reads.
            var cur = _MsgSend.Deserialize<Cmd.HeroFtCapList>();
            Singleton<NotificationMG>.Ins.Broadcast(AllEvent.On_Check_Hero_Attribute, cur.type);
        }
        else
        {
            DebugEx.Error("CP_FTCAP_HEROS error" + _usErrorcode);
        }
    }
}
