/*
 * Updates achievement data from a successful reply, then always requests the achievement detail,
 * so the detail load follows even when this step failed.
 */
using UnityEngine;
using Net;
using ProtoBuf;

public class CP_LOAD_ACHIEVES_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _byBuff, byte[] _MsgSend = null)
    {
        if (_usErrorcode == 0 && _byBuff != null)
        {
            Cmd.AchieveList _msg = _byBuff.Deserialize<Cmd.AchieveList>();
            //Achievement
            Singleton<GlobalMG>.Ins.m_AchievementController.UpdateAchievementData(_msg.list);
        }

        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_LOAD_ACHIEVEDETAIL, null);
    }
}
