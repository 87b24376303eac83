/*
 * Every reply of this type, whatever its error code, logs a lost connection and calls
 * SetPanelLogic.Logout(0).
 */
using UnityEngine;

/// <summary>
/// 聊天断线
/// </summary>
public class TP_USER_KILL_Handler : IBaseMsgHandler 
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        Debug.LogError("Connection to server lost!");

        SetPanelLogic.Logout(0);
    }
}
