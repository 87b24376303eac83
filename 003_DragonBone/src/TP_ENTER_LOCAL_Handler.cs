/*
 * A nonzero error code on the enter-local reply is logged as an error; success changes nothing and
 * sends no event.
 */
using UnityEngine;

/// <summary>
/// 进入世界频道回应
/// </summary>
public class TP_ENTER_LOCAL_Handler : IBaseMsgHandler 
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode == 0)
        {
        }
        else
        {
            Debug.LogError("ENTER_LOCAL failed!");
        }
    }
}
