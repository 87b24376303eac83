/*
 * On a successful reply, passes achievement detail data to the achievement controller and
 * broadcasts it for a store reload. It then posts the continuous-trial and continuous-login game
 * events and reports one system as initialized. A failure sends nothing, not even the initialized
 * signal.
 */
using UnityEngine;
using Net;
using ProtoBuf;

public class CP_LOAD_ACHIEVEDETAIL_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _byBuff, byte[] _MsgSend = null)
    {
        if (_usErrorcode == 0 && _byBuff != null)
        {
            Cmd.AchieveDetailData _msg = _byBuff.Deserialize<Cmd.AchieveDetailData>();
            //Achievement
            Singleton<GlobalMG>.Ins.m_AchievementController.onInitAchievementDataReceived(_msg);
            
            // 成就通用数据更新
            Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Achievement_Data_Store_Reload, _msg);

            EventMG.GameEvent.PostEvent(GameEventType.ChallengeTrialsLevelContinuous);
            EventMG.GameEvent.PostEvent(GameEventType.LoginContinuous);

            Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Initialized_One_Sys);
        }
    }
}
