/*
 * Hides the waiting spinner and reports one system initialized before checking the result, so both
 * happen even on failure. A good reply is handed to the activity manager. If the sent request was
 * the integer 0, the benefit activity panel is then opened.
 */
using Net;
using ProtoBuf;
using UnityEngine;

public class CP_LOAD_NEW_ACTIVITY_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _MsgBuffer, byte[] _MsgSend = null)
    {
        MoreMessageSpin.Ins.Hide();
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Initialized_One_Sys);

        if (_usErrorcode == 0 && _MsgBuffer != null)
        {
            Cmd.ActivityInfo_Response data = _MsgBuffer.Deserialize<Cmd.ActivityInfo_Response>();
            Singleton<NewActivityMG>.Ins.setNewActivityInfo(data);
        }
        else
        {
            DebugEx.Info("CP_LOAD_NEW_ACTIVITY_Handler error :" + _usErrorcode);
            return;
        }

        if (_MsgSend != null)
        {
            // The sent payload is a bare integer; any nonzero value loads the data without opening
            // the panel.
            int request = _MsgSend.Deserialize<int>();
            if (request == 0)
            {
                UiFactory.Ins.ShowModalUI(UiPrefabName.BenefitActivityPanel1, false, UIEffectType.PopOut);
            }
        }
    }
}
