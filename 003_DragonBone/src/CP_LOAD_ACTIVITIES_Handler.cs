/*
 * Replaces DataCenter's completed-activity records with the list from a successful reply. An error
 * code or a missing body leaves the records untouched.
 */
using Cmd;
using ProtoBuf;

public class CP_LOAD_ACTIVITIES_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode != 0)
        {
            return;
        }

        ActivityList _recive = null;
        if (_MsgBuffer != null)
        {
            _recive = SerializerFunc.Deserialize<ActivityList>(_MsgBuffer);
            
            // The records are cleared before the null check, so a body that decodes to null leaves
            // the list empty.
            DataCenter.Ins.m_EndActivetyDatas.Clear();
            
            if (_recive != null)
            {
                foreach (var item in _recive.list)
                {
                    DataCenter.Ins.m_EndActivetyDatas.Add(item);
                }
            }
        }
    }
}
