/*
 * Runs the client side of the world boss feature as pairs of requests and replies with the main
 * server. Each Query method registers its reply handler on ProtocolEvent and then sends the
 * request. Each handler removes itself, checks that the state code is kSuccess and that a payload
 * exists, stores the result in DataCenter's m_WorldBossData, and then opens a panel or broadcasts
 * an event. A failure or an empty payload leaves the stored data as it was. The enter and result
 * requests read templateidx from the stored m_WorldBossInfo, so boss info must be loaded before
 * either is called.
 */
using System;
using Net;
using Cmd;
using ProtoBuf;
public class WorldBossMG : Singleton<WorldBossMG>
{
    public WorldBossMG()
    {

    }

    /// <summary>
    /// Boss info is reloaded only when none is stored or when now falls outside [starttime,
    /// endtime]. For example, with starttime 100, endtime 200 and now 250, a reload is sent. The
    /// self query runs in every case, and its reply opens the panel.
    /// </summary>
    public void ShowWorldBossPanel()
    {
        int now = TimeMG.Instance().getCurrentTime();

        if (null == Singleton<DataCenter>.Ins.m_WorldBossData.m_WorldBossInfo || now < Singleton<DataCenter>.Ins.m_WorldBossData.m_WorldBossInfo.starttime || now > Singleton<DataCenter>.Ins.m_WorldBossData.m_WorldBossInfo.endtime)
        {
            EventMG.ProtocolEvent.AddFunc(NetProtocol.CP_LOAD_WORLDBOSS, new EventCenterWithFunc<NetProtocol>.EventFunc(this.ResponseShowWorldBossPanel));
            BaseMonoMG<NetMG>.Ins.SendToMainSrv<System.Object>(NetProtocol.CP_LOAD_WORLDBOSS, null);
        }
        else
        {
        }
        QuerySelfWorldBoss();
    }

    /// <summary>
    /// Passes the reply to ResponseStartTime, so the boss info is stored exactly as a
    /// QueryStartTime reply would store it.
    /// </summary>
    private void ResponseShowWorldBossPanel(System.Object _Obj)
    {
        ResponseStartTime(_Obj);
    }

    public void QuerySelfWorldBoss()
    {
        EventMG.ProtocolEvent.AddFunc(NetProtocol.CP_SELF_WORLDBOSS, new EventCenterWithFunc<NetProtocol>.EventFunc(this.ResponseSelfWorldBoss));
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<System.Object>(NetProtocol.CP_SELF_WORLDBOSS, null);
    }

    /// <summary>
    /// The panel opens only on success with a payload; any other reply returns without a message.
    /// </summary>
    private void ResponseSelfWorldBoss(System.Object _Obj)
    {
        EventMG.ProtocolEvent.DelFunc(NetProtocol.CP_SELF_WORLDBOSS, new EventCenterWithFunc<NetProtocol>.EventFunc(this.ResponseSelfWorldBoss));

        // In these handlers the first event item is the status code and the second is the payload
        // bytes.
        ushort stateCode = (ushort)EventData.First(_Obj);

        if (GlobalState.kSuccess != stateCode)
        {
            return;
        }

        byte[] buffer = (byte[])EventData.Second(_Obj);
        if (null == buffer)
        {
            return;
        }

        Singleton<DataCenter>.Ins.m_WorldBossData.m_WorldBossRole = SerializerFunc.Deserialize<WorldBossRole>(buffer);

        UiFactory.Ins.ShowUI(UiPrefabName.WorldBossPanel, false, true, UIEffectType.PopOut, true);
    }

    public void QueryStartTime()
    {
        EventMG.ProtocolEvent.AddFunc(NetProtocol.CP_LOAD_WORLDBOSS, new EventCenterWithFunc<NetProtocol>.EventFunc(this.ResponseStartTime));
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<System.Object>(NetProtocol.CP_LOAD_WORLDBOSS, null);
    }

    private void ResponseStartTime(System.Object _Obj)
    {
        // The handler is removed before the status check, so a failed reply still unregisters it.
        EventMG.ProtocolEvent.DelFunc(NetProtocol.CP_LOAD_WORLDBOSS, new EventCenterWithFunc<NetProtocol>.EventFunc(this.ResponseStartTime));

        ushort stateCode = (ushort)EventData.First(_Obj);

        if (GlobalState.kSuccess != stateCode)
        {
            return;
        }

        byte[] buffer = (byte[])EventData.Second(_Obj);
        if (null == buffer)
        {
            return;
        }

        Singleton<DataCenter>.Ins.m_WorldBossData.m_WorldBossInfo = SerializerFunc.Deserialize<WorldBossInfo>(buffer);
    }

    public void QueryRanking()
    {
        EventMG.ProtocolEvent.AddFunc(NetProtocol.CP_RANK_WORLDBOSS, new EventCenterWithFunc<NetProtocol>.EventFunc(this.ResponseRanking));
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<System.Object>(NetProtocol.CP_RANK_WORLDBOSS, null);
    }

    /// <summary>
    /// After a successful status, a missing payload shows the WORLDBOSS_CHALL alert instead of
    /// returning silently, and the ranking panel stays closed.
    /// </summary>
    private void ResponseRanking(System.Object _Obj)
    {
        EventMG.ProtocolEvent.DelFunc(NetProtocol.CP_RANK_WORLDBOSS, new EventCenterWithFunc<NetProtocol>.EventFunc(this.ResponseRanking));

        ushort stateCode = (ushort)EventData.First(_Obj);

        if (GlobalState.kSuccess != stateCode)
        {
            return;
        }

        byte[] buffer = (byte[])EventData.Second(_Obj);

        if (null == buffer)
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kMsgSecondAlert, new CombatEventData((int)UiText.ID.WORLDBOSS_CHALL), null, null);
            return;
        }

        Singleton<DataCenter>.Ins.m_WorldBossData.m_BossRoleList = SerializerFunc.Deserialize<BossRoleList>(buffer);

        UiFactory.Ins.ShowUI(UiPrefabName.WorldBossRanking, false, true, UIEffectType.PopOut, true);
    }

    /// <summary>
    /// Needs m_WorldBossInfo to be loaded, because its templateidx goes into the request.
    /// </summary>
    public void QueryEnterWorldBoss()
    {
        EventMG.ProtocolEvent.AddFunc(NetProtocol.CP_ENTER_WORLDBOSS, new EventCenterWithFunc<NetProtocol>.EventFunc(this.ResponseEnterWorldBoss));
        TemplateIdx_Request mRequest = new TemplateIdx_Request();
        mRequest.templateidx = Singleton<DataCenter>.Ins.m_WorldBossData.m_WorldBossInfo.templateidx;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<TemplateIdx_Request>(NetProtocol.CP_ENTER_WORLDBOSS, mRequest);
    }

    private void ResponseEnterWorldBoss(System.Object _Obj)
    {
        EventMG.ProtocolEvent.DelFunc(NetProtocol.CP_ENTER_WORLDBOSS, new EventCenterWithFunc<NetProtocol>.EventFunc(this.ResponseEnterWorldBoss));

        ushort stateCode = (ushort)EventData.First(_Obj);

        if (GlobalState.kSuccess != stateCode)
        {
            // Two specific codes each show their own alert text. Any other failure code returns
            // with no message.
            if (11093 == stateCode)
            {
                BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kMsgSecondAlert, new CombatEventData((int)UiText.ID.WORLDBOSS_ALLCLEARED), null, null);
            }
            else if (11092 == stateCode)
            {
                BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kMsgSecondAlert, new CombatEventData((int)UiText.ID.WORLDBOSS_ALLUSED), null, null);
            }
            return;
        }

        byte[] buffer = (byte[])EventData.Second(_Obj);
        if (null == buffer)
        {
            return;
        }

        // The reply replaces the stored boss info, and Start_World_Boss_Level_Btn is broadcast
        // only after that store succeeds.
        Singleton<DataCenter>.Ins.m_WorldBossData.m_WorldBossInfo = SerializerFunc.Deserialize<WorldBossInfo>(buffer);
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Start_World_Boss_Level_Btn);
    }

    /// <summary>
    /// _HP is sent as totaldamage, along with the templateidx of the stored boss info.
    /// </summary>
    public void QueryWorldBossResult(int _HP)
    {
        EventMG.ProtocolEvent.AddFunc(NetProtocol.CP_RESULT_WORLDBOSS, new EventCenterWithFunc<NetProtocol>.EventFunc(this.ResponseWorldBossResult));
        BossResult_Request mRequest = new BossResult_Request();
        mRequest.totaldamage = _HP;
        mRequest.templateidx = Singleton<DataCenter>.Ins.m_WorldBossData.m_WorldBossInfo.templateidx;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<BossResult_Request>(NetProtocol.CP_RESULT_WORLDBOSS, mRequest);
    }

    private void ResponseWorldBossResult(System.Object _Obj)
    {
        EventMG.ProtocolEvent.DelFunc(NetProtocol.CP_RESULT_WORLDBOSS, new EventCenterWithFunc<NetProtocol>.EventFunc(this.ResponseWorldBossResult));
        ushort stateCode = (ushort)EventData.First(_Obj);

        if (GlobalState.kSuccess != stateCode)
        {
            return;
        }

        byte[] buffer = (byte[])EventData.Second(_Obj);
        if (null == buffer)
        {
            return;
        }

        // The result is stored as an item list and shown in a modeless result panel with no open
        // effect.
        Singleton<DataCenter>.Ins.m_WorldBossData.m_BossResult = SerializerFunc.Deserialize<ItemList_Response>(buffer);

        UiFactory.Ins.ShowModelessUI(UiPrefabName.WorldBossResultCalculatePanel, false, UIEffectType.None);
    }
}
