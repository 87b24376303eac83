/*
 * Passes the lucky draw count from a successful reply to BenefitActivityData.UpdateFreeCounts.
 * Nothing happens on an error code, with no body, or when no instance exists.
 */
using UnityEngine;
using Cmd;
using ProtoBuf;

public class CP_LOAD_LUCKYDRAWS_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode != 0)
        {
            return;
        }
        
        if (_MsgBuffer != null)
        {
            LuckyDraw_Response ld = SerializerFunc.Deserialize<LuckyDraw_Response>(_MsgBuffer);

            if (BenefitActivityData.s_Instance != null)
            {
                BenefitActivityData.s_Instance.UpdateFreeCounts(ld.count, true);
            }
        }
    }
}
