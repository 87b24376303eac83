/*
 * A nonzero error code on the exit-local reply is logged as an error; success changes nothing and
 * sends no event.
 */
using UnityEngine;

/// <summary>
/// 退出世界频道回应
/// </summary>
public class TP_EXIT_LOCAL_Handler : IBaseMsgHandler 
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode == 0)
        {
        }
        else
        {
            Debug.LogError("EXIT_LOCAL failed!");
        }
    }
}
