/*
 * Replaces the list of unlocked head icons with the avatar list from a successful reply. An empty
 * reply keeps the current list, and error codes are only logged.
 */
using Net;
using ProtoBuf;

public class CP_ROLE_LOAD_AVATAR_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode == 0)
        {
            Cmd.RoleAvatarList data = null;
            if (_MsgBuffer != null)
            {
                data = _MsgBuffer.Deserialize<Cmd.RoleAvatarList>();
            }

            if (data == null)
                return;
            // The reply's list is assigned in place of the old one, not merged into it.
            Singleton<DataCenter>.Ins.m_lstActiveHeadIconlist = data.avatar_list;
        }
        else
        {
            DebugEx.Error("Rehead ErrorId = " + _usErrorcode);
        }
    }
}
