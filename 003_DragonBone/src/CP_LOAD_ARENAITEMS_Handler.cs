/*
 * Fits equipment to the coliseum defenders and then asks to enter the fight. The items are spread
 * over every hero in every defense queue of the current target, matched by herotid. Each of those
 * heroes then has its equipment initialised and its attributes recalculated. After that a
 * CP_ENTER_ARENAFIGHT request is sent.
 */
using Cmd;

//请求对手装备信息:元征 擂台
public class CP_LOAD_ARENAITEMS_Handler : IBaseMsgHandler
{
	public void HandleMsg (ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
	{
        if (_usErrorcode == 0)
        {
            if (_MsgBuffer == null)
            {
                DebugEx.Error("on CP_LOAD_ARENAITEMS_Handler server _MsgBuffer IS NULL");
                return;
            }
            ItemList_Response items = ProtoBuf.SerializerFunc.Deserialize<ItemList_Response>(_MsgBuffer);
            // currentTargetId serves both as the key into m_TargetColiseumDataDic and as the
            // targetuid sent below.
            int targetIndex = Singleton<DataCenter>.Ins.m_ColiseumData.currentTargetId;
            foreach (ColiseumQueue coQueue in Singleton<DataCenter>.Ins.m_ColiseumData.m_TargetColiseumDataDic[targetIndex].m_defenseQueues)
            {
                foreach (RoleData hero in coQueue.list)
                {
                    foreach (ItemData_Response item in items.list)
                    {
                        if (hero.heroID == item.herotid)
                        {
                            // Appended without clearing, so equipList keeps whatever it held
                            // before this reply.
                            hero.equipList.list.Add(item);
                        }
                    }
                    Singleton<GlobalMG>.Ins.m_PlayDataController.InitHeroEquipment(hero, hero.equipList);
                    hero.CalculateHeroAttribute(hero.equipList);
                }
            }
            ArenaEnter_Request arenaEnter_Request=  new ArenaEnter_Request();
            arenaEnter_Request.targetuid = Singleton<DataCenter>.Ins.m_ColiseumData.currentTargetId;
            BaseMonoMG<NetMG>.Ins.SendToMainSrv<ArenaEnter_Request>(Net.NetProtocol.CP_ENTER_ARENAFIGHT, arenaEnter_Request);
        }
        else
        {
            DebugEx.Error("return CP_LOAD_ARENAITEMS error "+_usErrorcode);
        }
	}

}
