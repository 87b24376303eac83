/*
 * Deserializes a successful reply into a SignList and stores it as DataCenter's m_SignListData.
 * Error codes and null buffers leave the stored value unchanged.
 */
using UnityEngine;
using ProtoBuf;
using Cmd;

public class CP_LOAD_SIGN_Handler : IBaseMsgHandler
{
    #region IUiMsgHandler implementations
    public void HandleMsg(ushort _usErrorcode, byte[] _byBuff, byte[] _MsgSend = null)
    {
        if (_usErrorcode == 0)
        {
            if (_byBuff == null)
                return;

            var _signList = SerializerFunc.Deserialize<SignList>(_byBuff);
            Singleton<DataCenter>.Ins.m_SignListData = _signList;
        }
    }
    #endregion

}
