/*
 * Turns three kinds of server reply into guild data: the list of guilds, the player's own guild
 * record and the guild application list. Each handler deserializes the buffer and passes the
 * result to the matching receive method on DataCenter's guild data. A reply with a non-zero error
 * code or a null buffer is dropped.
 */
using Cmd;
using ProtoBuf;
using UnityEngine;

public class CP_LOAD_GUILDLIST_Handler : IBaseMsgHandler
{

    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer,  byte[] _MsgSend = null)
    {
        // On an error code the stored list callback is never called, so the caller of
        // LoadGuildListData gets no reply at all.
        if (_usErrorcode != 0)
        {
            return;
        }
        if (_MsgBuffer != null )
        {
            GuildList gr = SerializerFunc.Deserialize<GuildList>(_MsgBuffer);
            if (Singleton<DataCenter>.Ins != null)
            {
                Singleton<DataCenter>.Ins.m_GuildData.OnReceiveGuildListData(gr);
            }
        }       
    }
}

/// <summary>
/// 接收到从服务器下来的个人帮派数据
/// </summary>
public class CP_LOAD_ROLEGUILD_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        // The received flag is set before the error check, so a failed reply still counts as
        // received.
        Singleton<DataCenter>.Ins.m_GuildData.HasReceiveMyGuildData = true;

        if (_usErrorcode != 0)
        {
            return;
        }
        if (_MsgBuffer != null)
        {
            RoleGuild_Response rd = SerializerFunc.Deserialize<RoleGuild_Response>(_MsgBuffer);
            if (Singleton<DataCenter>.Ins != null)
            {
                Singleton<DataCenter>.Ins.m_GuildData.OnReceiveMyGuildData(rd);
            }
        }
    }
}

public class CP_LOAD_GUILDAPPLY_Handler : IBaseMsgHandler
{

    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        // An error here leaves the existing application list untouched.
        if (_usErrorcode != 0)
        {
            return;
        }
        if (_MsgBuffer != null )
        {
            GuildApplyList gr = SerializerFunc.Deserialize<GuildApplyList>(_MsgBuffer);
            
            if (Singleton<DataCenter>.Ins != null)
            {
                Singleton<DataCenter>.Ins.m_GuildData.OnReceiveGuildApplyData(gr);
            }
        }

        
    }

}
