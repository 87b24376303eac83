/*
 * Logs a failure when the chat login reply carries a nonzero error code; a successful reply does
 * nothing here.
 */
using UnityEngine;

/// <summary>
/// 聊天请求登陆回应
/// </summary>
public class TP_USER_LOGIN_Handler : IBaseMsgHandler 
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode == 0)
        {
        }
        else
        {
            DebugEx.KDebug("Login to chat server failed!");
        }
    }
    
}
