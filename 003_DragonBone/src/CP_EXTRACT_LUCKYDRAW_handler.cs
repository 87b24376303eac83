/*
 * Receives the lucky-draw result and hands it to the open wheel, passing null whenever the error
 * code is nonzero; with no wheel open the result is dropped.
 */
using UnityEngine;

public class CP_EXTRACT_LUCKYDRAW_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        Cmd.ItemData_Response item = null;
        if(_usErrorcode == 0)
            item = ProtoBuf.SerializerFunc.Deserialize<Cmd.ItemData_Response>(_MsgBuffer);//有可能返回的是空
        if (LotteryScript.s_Instance != null)
        {
            LotteryScript.s_Instance.ExtractLuckdraw(item);
        }
    }

}
