/*
 * Two network handlers decode a guild shop reply and pass it to GuildStoreLogic.s_Instance. The
 * first handles the reply after a purchase and passes true; the second handles the initial shop
 * load and passes false. Both drop the message before decoding if the error code is nonzero or the
 * buffer is null, and discard the decoded reply if no GuildStoreLogic instance exists.
 */
using UnityEngine;
using ProtoBuf;
/// <summary>
/// 公会商店购买后的回复
/// </summary>
public class CP_UPDATE_GUILDSHOP_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if(_usErrorcode != 0)
        {
            return;
        }
        if (null != _MsgBuffer)
        {
            Cmd.GuildShop_Response response = SerializerFunc.Deserialize<Cmd.GuildShop_Response>(_MsgBuffer);

            if(null != GuildStoreLogic.s_Instance)
            {
                GuildStoreLogic.s_Instance.OnReciveGuildShopData(response,true);
            }
        }
    }
}

/// <summary>
/// 商店数据初始化
/// </summary>
public class CP_LOAD_GUILDSHOPDATA_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        if (_usErrorcode != 0)
        {
            return;
        }
        if (null != _MsgBuffer)
        {
            Cmd.GuildShop_Response response = SerializerFunc.Deserialize<Cmd.GuildShop_Response>(_MsgBuffer);

            if (null != GuildStoreLogic.s_Instance)
            {
                GuildStoreLogic.s_Instance.OnReciveGuildShopData(response,false);
            }
        }
    }
}
