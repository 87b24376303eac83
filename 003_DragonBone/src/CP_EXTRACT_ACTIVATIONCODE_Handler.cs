/*
 * Handles the activation-code extract reply. A nonzero error goes to BenefitActivityLogic, but
 * only while that panel exists; otherwise each returned item is broadcast as
 * Items_Load_One_With_Srv and the whole list is shown as an award.
 */
using Cmd;
using ProtoBuf;
public class CP_EXTRACT_ACTIVATIONCODE_Handler : IBaseMsgHandler
{
	public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
	{
		if (_usErrorcode != 0)
		{
			if (BenefitActivityLogic.s_Instance != null)
			{
				BenefitActivityLogic.s_Instance.OnReciveActivetionCode(_usErrorcode);
			}
			return;
		}
		if (_MsgBuffer != null)
		{
			ItemList_Response dataBuffer = SerializerFunc.Deserialize<ItemList_Response>(_MsgBuffer);
			foreach (ItemData_Response current in dataBuffer.list)
			{
				Singleton<NotificationMG>.Ins.Broadcast<ItemData_Response>(AllEvent.Items_Load_One_With_Srv, current);
			}
			Singleton<GlobalMG>.Ins.m_AwardController.ShowAwardByItemList(dataBuffer.list, false);
		}
	}
}
