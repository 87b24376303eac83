/*
 * On a zero error code, decodes the reply as an achievement list and hands it to the achievement
 * controller; nonzero codes do nothing.
 */
using UnityEngine;
using Net;
using ProtoBuf;

public class CP_EXTRACT_ACHIEVE_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _byBuff, byte[] _MsgSend = null)
    {
        if (_usErrorcode == 0)
        {
            Cmd.AchieveList _msg = _byBuff.Deserialize<Cmd.AchieveList>();
            Singleton<GlobalMG>.Ins.m_AchievementController.PopFinishedAchievement(_msg);
        }
    }
}
