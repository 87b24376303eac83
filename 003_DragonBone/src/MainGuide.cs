/*
 * Runs one main tutorial guide from its MainGuideConfig row. Init publishes the guide data to
 * DataCenter, subscribes to sub-guide-finished and CP_SET_NEWBIES events, and waits on the
 * ActivaLevel event logic. When that logic fires, Active starts a SubGuide or a tutorial level and
 * may also arm a cancel logic. Finishing reports the next guide ID to the server, releases this
 * guide and asks GuideMG for the next one.
 */
using UnityEngine;
using System.Collections.Generic;
using ProtoBuf;
using Net;

public class MainGuide
{
    private EventLogic m_ActiveLogic;
    private EventLogic m_CancelLogic;
    private MainGuideData m_GuideDataRef;

    public static MainGuide CreateMainGuide(int _iID)
    {
        MainGuide guide = new MainGuide();
        guide.Init(_iID);
        return guide;
    }

    protected void Init(int _iID)
    {
        m_GuideDataRef = new MainGuideData();
        m_GuideDataRef._GuideID = _iID;
        m_GuideDataRef._GuideConfig = Singleton<ConfigMG>.Ins.m_MainGuideTable.GetConfigByKey(_iID);
        Singleton<DataCenter>.Ins.m_GuideData = m_GuideDataRef;

        EventMG.SysEvent.AddFunc(SysEventType.GuideSys_FinishSubGuide, FinishSub);
        EventMG.ProtocolEvent.AddFunc(NetProtocol.CP_SET_NEWBIES,ResponseFinishMainGuide);

        m_ActiveLogic = Singleton<GameEventMG>.Ins.GetEventLogic(m_GuideDataRef._GuideConfig.ActivaLevel);
        m_ActiveLogic.Accept(0, null, null, Active, true);

    }

    public void Release()
    {
        EventMG.SysEvent.DelFunc(SysEventType.GuideSys_FinishSubGuide, FinishSub);
        EventMG.ProtocolEvent.DelFunc(NetProtocol.CP_SET_NEWBIES,ResponseFinishMainGuide);

        if (m_ActiveLogic != null)
        {
            m_ActiveLogic._DeleteMark = true;
            m_ActiveLogic = null;
        }

        if (m_CancelLogic != null)
        {
            m_CancelLogic._DeleteMark = true;
            m_CancelLogic = null;
        }

        if (m_GuideDataRef != null)
        {
            foreach (KeyValuePair<int, SubGuide> pair in m_GuideDataRef._SubGuides)
            {
                pair.Value.Release();
            }

            m_GuideDataRef._SubGuides.Clear();
            m_GuideDataRef = null;
        }
    }

    protected void Active(object _Obj)
    {
        // A Type of 1 starts the sub guides at StartSubGuide. Any other Type runs
        // TutorialLevelGuid and passes FinishMainGuide as its callback.
        if (m_GuideDataRef._GuideConfig.Type == 1)
        {
            int iSubGuideID = m_GuideDataRef._GuideConfig.StartSubGuide;
            SubGuide.CreateSubGuide(iSubGuideID);
        }
        else
        {
            TutorialLevelGuid.Init(FinishMainGuide);
        }

        // A DethLevel of 0 or less means there is no cancel logic. Otherwise, that event also ends
        // the guide through FinishMainGuide.
        if (m_GuideDataRef._GuideConfig.DethLevel > 0)
        {
            m_CancelLogic = Singleton<GameEventMG>.Ins.GetEventLogic(m_GuideDataRef._GuideConfig.DethLevel);
            m_CancelLogic.Accept(0, null, null, FinishMainGuide, true);
        }

    }

    public void FinishMainGuide(object _Obj)
    {
        // The next ID and StartSubGuide must be read before Release, because Release sets
        // m_GuideDataRef to null.
        int iNext = m_GuideDataRef._GuideConfig.NextMainGuide;

        
        Singleton<DataCenter>.Ins.m_PlayerData.m_LastNewbies = iNext;

        Cmd.Count_Request req = new Cmd.Count_Request();
        req.num = iNext;

        BaseMonoMG<NetMG>.Ins.SendToMainSrv<Cmd.Count_Request>(NetProtocol.CP_SET_NEWBIES, req);


        if (iNext == 490000010) { 
            TapjoyMg.FinishTutorial();
            MATSdkGM.MeasureTutorialCompleteEvent(m_GuideDataRef._GuideConfig.StartSubGuide.ToString());
        }
       

        // Release runs before the next guide is created, so this instance's handlers are removed
        // and its sub guides are released before the new guide subscribes.
        Release();

        Singleton<GuideMG>.Ins.CreateMainGuide(iNext);

    }

    protected void FinishSub(object _Obj)
    {
        // _Obj is unboxed as an int sub-guide ID. Only the configured EndSubGuide ends the main
        // guide, and other finished sub guides are ignored.
        if (m_GuideDataRef._GuideConfig.EndSubGuide != (int)_Obj)
        {
            return;
        }
        FinishMainGuide(_Obj);
    }

    protected void ResponseFinishMainGuide(object _Obj)
    {
        var errorCode = (ushort) EventData.First(_Obj);
        if (errorCode != (ushort) NetErrorCode.GS_SUCCESSED)
        {
            return;
        }
    }
}
