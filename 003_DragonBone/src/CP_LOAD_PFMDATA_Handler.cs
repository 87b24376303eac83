/*
 * Replaces the business data dictionary with the reply's list, keyed by template index, on a
 * successful non-empty reply.
 */
using Net;
using ProtoBuf;
using UnityEngine;

internal class CP_LOAD_PFMDATA_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode == 0)
        {
            if (_MsgBuffer != null)
            {
                // Clearing first drops entries missing from the reply; duplicate indexes keep the
                // last one.
                Singleton<DataCenter>.Ins.m_BusinessDataList.Clear();
                var data = _MsgBuffer.Deserialize<Cmd.BusinessDataList>();
                foreach (var item in data.list)
                {
                    Singleton<DataCenter>.Ins.m_BusinessDataList[item.templateidx] = item;
                }
            }
        }
    }
}
