/*
 * Applies an energy reply to the player's energy amount and recovery countdown, then broadcasts
 * that energy changed. The success code and the code 1602 are handled alike, differing only in the
 * order of the two broadcasts. A null buffer or any other code does nothing.
 */
using ProtoBuf;
using Cmd;

public class CP_UPDATE_ENERGY_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode,
           byte[] _MsgBuffer,
           byte[] _MsgSend = null)
    {
        // Both branches require a buffer because each one deserializes it before touching player
        // data.
        if (_usErrorcode == (ushort)NetErrorCode.GS_SUCCESSED && _MsgBuffer != null)
        {
            Energy_Response energy_response = _MsgBuffer.Deserialize<Energy_Response>();
            Singleton<GlobalMG>.Ins.m_PlayDataController.SetCurrencyNum(ResourceType.ENERGY, energy_response.energynum);
            Singleton<DataCenter>.Ins.m_PlayerData.energyRecverResidualtime = energy_response.energytime;
            Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Energy_Recover_Update_HasSend);
            Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Energy_Update);
        }
        else if (_usErrorcode == 1602 && _MsgBuffer!=null)
        {
            Energy_Response energy_response = _MsgBuffer.Deserialize<Energy_Response>();
            Singleton<GlobalMG>.Ins.m_PlayDataController.SetCurrencyNum(ResourceType.ENERGY, energy_response.energynum);
            Singleton<DataCenter>.Ins.m_PlayerData.energyRecverResidualtime = energy_response.energytime;

            Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Energy_Update);
            Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Energy_Recover_Update_HasSend);
        }
    }

}
