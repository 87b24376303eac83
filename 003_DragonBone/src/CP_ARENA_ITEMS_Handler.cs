/*
 * Receives the opponent's equipment list during an arena challenge. It either forwards the raw
 * reply to the Yuanzheng or friend screens, or gives the items to the challenge heroes. In the
 * challenge case, each chosen hero of m_ChallengePlayer takes the items whose herotid matches its
 * heroID. That hero's equipment is then initialised and its attributes recalculated. Finally a
 * CP_ARENA_ENTER request with agreement 1 is sent for the same player, even when the buffer was
 * null.
 */
using Cmd;
using UnityEngine;

// 发射装备列表
public class CP_ARENA_ITEMS_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
	{
        if (_usErrorcode == 0)
        {
            // 原元征界面
            if (Singleton<DataCenter>.Ins.m_YuanzhengData.isInYuanzheng)
            {
                // Yuanzheng is checked before the friend flag, so it wins when both are set;
                // nothing is parsed on either forwarding path.
                EventData ev = new EventData(_usErrorcode, _MsgBuffer, _MsgSend);
                Singleton<NotificationMG>.Ins.Broadcast<object>(AllEvent.On_Get_Yuan_Zheng_Role_Info, ev);
                return;
            }
            // 原好友界面
            if (Singleton<DataCenter>.Ins.m_FriendData.IsInFriend)
            {
                // 发事件
                EventData ev = new EventData(_usErrorcode, _MsgBuffer, _MsgSend);
                Singleton<NotificationMG>.Ins.Broadcast<object>(AllEvent.Friend_Challange_Prepare, ev);
                return;
            }
            if (_MsgBuffer != null)
            {
                ItemList_Response items = ProtoBuf.SerializerFunc.Deserialize<ItemList_Response>(_MsgBuffer);
                foreach (RoleData heroData in Singleton<DataCenter>.Ins.m_ChallengeData.m_ChallengePlayer.choosedRole)
                {
                    foreach (global::Cmd.ItemData_Response item in items.list)
                    {
                        if (heroData.heroID == item.herotid)
                        {
                            // Items are appended to what equipList already holds; e.g. heroes 101
                            // and 205 with items for 101, 101 and 205 give hero 101 two items and
                            // hero 205 one.
                            heroData.equipList.list.Add(item);
                        }
                    }
                    Singleton<GlobalMG>.Ins.m_PlayDataController.InitHeroEquipment(heroData, heroData.equipList);
                    heroData.CalculateHeroAttribute(heroData.equipList);
                }
            }
            /*发起挑战的流程是先接口 CP_GET_ROLES（传递获取对手信息的请求）
            然后CP_TEAM_HEROS(获得对手的英雄队列)在然后CP_ARENA_ITEMS(获取对手的装备列表
            然后CP_ARENA_ENTER(传递应答对手的挑战请求)  结束*/
            ArenaEnter_Request req = new Cmd.ArenaEnter_Request();
            req.targetuid = Singleton<DataCenter>.Ins.m_ChallengeData.m_ChallengePlayer.PlayerId;
            req.agreement = 1;
            BaseMonoMG<NetMG>.Ins.SendToMainSrv<ArenaEnter_Request>(Net.NetProtocol.CP_ARENA_ENTER, req);
        }
        else
        {
            DebugEx.YDebug("CP_ARENA_ITEMS_usErrorcode----" + _usErrorcode);
        }
	}

}
