/// <summary>
/// Turns the server's tower reset reply (an error code, plus the sent TowerIdx_Request bytes when
/// given) into a NotificationMG broadcast that tells any waiting code the outcome.
/// </summary>
public class CP_TOWER_RESET_Handler : IBaseMsgHandler
{
	public void HandleMsg(System.UInt16 _usErrorcode, byte[] _byBuff,byte[] _MsgSend= null)
	{
        Cmd.TowerIdx_Request request =null;
        if (_MsgSend != null)
        {
            request= ProtoBuf.SerializerFunc.Deserialize<Cmd.TowerIdx_Request>(_MsgSend);
        }
		if(_usErrorcode == 0)
		{
            // A success on either of these two tower indexes broadcasts Brave_Maze_Reset. Every
            // other success, and every error, goes to Level_Select_Reset_Level with true or false.
            if (request != null && (request.toweridx == 130200001 || request.toweridx == 130200002))
            {
                Singleton<NotificationMG>.Ins.Broadcast<bool>(AllEvent.Brave_Maze_Reset, true);
            }
            else
            {
                Singleton<NotificationMG>.Ins.Broadcast<bool>(AllEvent.Level_Select_Reset_Level, true);
            }
		}
		else
		{
            Singleton<NotificationMG>.Ins.Broadcast<bool>(AllEvent.Level_Select_Reset_Level, false);
			UnityEngine.Debug.LogWarning("reset level server return error: " + _usErrorcode);
		}
	}
}
