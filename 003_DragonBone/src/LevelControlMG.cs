/*
 * Connects the level screens to the server: it registers handlers for the tower list, floor star
 * data and star claim replies, plus a level-finished notification, and writes what comes back into
 * DataCenter's LevelData. Initialize builds and wires an instance, and Dispose undoes the same
 * four registrations. Replies carry no callback, so star requests are queued when sent and matched
 * to replies: claim replies strictly first in, first out, star data replies by floor id. Level
 * progress is reloaded by synchronizeWithServer and updated locally when a story level is won.
 */
using System.Collections.Generic;
using Cmd;
using Net;

/// <summary>
/// The level control of GlobalMG: owns the LevelLogic that turns the level buttons' events into a
/// level start, loads the level progress (CP_GET_TOWERS), keeps it up to date with each level
/// finished, and loads and claims the floor star rewards (CP_LOAD_TOWERSTAR, CP_REWARD_STAR).
/// </summary>
public class LevelControlMG : ILevelControl
{
    private LevelLogic m_LevelLogic;

    // Star reward requests waiting for their reply, in the order sent.
    private List<KeyValuePair<int, GetStarRewardDataCallBack>> m_StarDataRequests = new List<KeyValuePair<int, GetStarRewardDataCallBack>>();
    /// <summary>
    /// Claim requests (floor id, reward index) and their callbacks sit in two parallel lists that
    /// are always added to and removed from together, so index 0 of each belongs to the same
    /// request.
    /// </summary>
    private List<KeyValuePair<int, int>> m_StarResultRequests = new List<KeyValuePair<int, int>>();
    private List<GetStarRewardResultCallBack> m_StarResultCallbacks = new List<GetStarRewardResultCallBack>();
    /// <summary>
    /// Holds only the callback of the most recent data request; a list request leaves the one
    /// passed for its last floor.
    /// </summary>
    private GetStarRewardDataCallBack m_LastStarRewardDataCallBack;

    public LevelControlMG()
    {
    }

    public static LevelControlMG Initialize()
    {
        LevelControlMG control = new LevelControlMG();
        // Init registers the handlers, so an instance made with the constructor alone receives no
        // replies.
        control.Init();
        return control;
    }

    private void Init()
    {
        m_LevelLogic = new LevelLogic();
        m_LevelLogic.Init();

        EventMG.ProtocolEvent.AddFunc(NetProtocol.CP_GET_TOWERS, OnGetTowersSrvResponse);
        EventMG.ProtocolEvent.AddFunc(NetProtocol.CP_LOAD_TOWERSTAR, OnLoadTowerStarSrvResponse);
        EventMG.ProtocolEvent.AddFunc(NetProtocol.CP_REWARD_STAR, OnRewardStarSrvResponse);
        Singleton<NotificationMG>.Ins.AddListener<int, int, bool>(AllEvent.Finish_One_Level, OnFinishOneLevel);
    }

    public void Dispose()
    {
        if (m_LevelLogic != null)
        {
            m_LevelLogic.Dispose();
            m_LevelLogic = null;
        }
        // Handlers are removed with the same delegates used in Init; pending star requests are
        // dropped without their callbacks being called.
        EventMG.ProtocolEvent.DelFunc(NetProtocol.CP_GET_TOWERS, OnGetTowersSrvResponse);
        EventMG.ProtocolEvent.DelFunc(NetProtocol.CP_LOAD_TOWERSTAR, OnLoadTowerStarSrvResponse);
        EventMG.ProtocolEvent.DelFunc(NetProtocol.CP_REWARD_STAR, OnRewardStarSrvResponse);
        Singleton<NotificationMG>.Ins.RemoveListener<int, int, bool>(AllEvent.Finish_One_Level, OnFinishOneLevel);
        m_StarDataRequests.Clear();
        m_StarResultRequests.Clear();
        m_StarResultCallbacks.Clear();
    }

    public void ShowLevelPanel()
    {
        UiFactory.Ins.ShowUI(UiPrefabName.LevelSelectPanel, true, true, UIEffectType.SwitchIn, true);
    }

    public void ResetOneLevel(int levelid, System.Action<bool> deleReset)
    {
        m_LevelLogic.resetOneLevel(levelid, deleReset);
    }

    /// <summary>
    /// Asks the server for the progress of every level.
    /// </summary>
    public void synchronizeWithServer()
    {
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_GET_TOWERS, null);
    }

    public GetStarRewardDataCallBack getStarRewardDataCallBack()
    {
        return m_LastStarRewardDataCallBack;
    }

    public void GetFloorStarRewardData(List<int> floorIdList, GetStarRewardDataCallBack callback)
    {
        // Sends one request per floor, all sharing the callback, which is then called once per
        // reply with that floor's id.
        foreach (int floorId in floorIdList)
        {
            GetFloorStarRewardData(floorId, callback);
        }
    }

    /// <summary>
    /// The claimed rewards of a floor; the callback gets their indices (1-based).
    /// </summary>
    public void GetFloorStarRewardData(int floorId, GetStarRewardDataCallBack callback)
    {
        m_LastStarRewardDataCallBack = callback;
        m_StarDataRequests.Add(new KeyValuePair<int, GetStarRewardDataCallBack>(floorId, callback));

        TowerLevel req = new TowerLevel();
        req.levelidx = floorId;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_LOAD_TOWERSTAR, req);
    }

    /// <summary>
    /// Claims reward rewardIdx (1-based) of a floor; the callback gets the items won.
    /// </summary>
    public void GetFloorStarRewardResult(int floorId, int rewardIdx, GetStarRewardResultCallBack callback)
    {
        m_StarResultRequests.Add(new KeyValuePair<int, int>(floorId, rewardIdx));
        m_StarResultCallbacks.Add(callback);

        TowerReward req = new TowerReward();
        req.levelidx = floorId;
        req.starnum = rewardIdx;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_REWARD_STAR, req);
    }

    private void OnGetTowersSrvResponse(object _Obj)
    {
        // The event payload is the result code and the raw reply bytes; a nonzero code is logged
        // and, like missing data, leaves LevelData untouched.
        ushort code = (ushort)EventData.First(_Obj);
        byte[] data = (byte[])EventData.Second(_Obj);
        if (code != 0)
            DebugEx.Error("CP_GET_TOWERS server return error: " + code);
        if (code != 0 || data == null)
            return;

        LevelData levelData = Singleton<DataCenter>.Ins.m_LevelData;
        TowerList_Response response = ProtoBuf.SerializerFunc.Deserialize<TowerList_Response>(data);
        foreach (Tower_Response tower in response.list)
        {
            levelData.SetLevelInfoFromSrv(tower);
        }
        // Lock states are recomputed once, after every tower has been stored.
        levelData.UpdateLockState();
    }

    private void OnLoadTowerStarSrvResponse(object _Obj)
    {
        ushort code = (ushort)EventData.First(_Obj);
        byte[] data = (byte[])EventData.Second(_Obj);
        // A reply with nothing pending is ignored.
        if (m_StarDataRequests.Count == 0)
            return;

        TowerReward response = (code == 0 && data != null) ? ProtoBuf.SerializerFunc.Deserialize<TowerReward>(data) : null;
        // Looks up the queued request for the reply's floor; with no match or a failed reply, the
        // oldest request (index 0) is taken. Example: queued floors 5, 6, 7 and a reply for 6
        // takes index 1.
        int index = 0;
        if (response != null)
        {
            for (int i = 0; i < m_StarDataRequests.Count; ++i)
            {
                if (m_StarDataRequests[i].Key == response.levelidx)
                {
                    index = i;
                    break;
                }
            }
        }
        KeyValuePair<int, GetStarRewardDataCallBack> request = m_StarDataRequests[index];
        // The request is removed even on error, so a failed reply uses up one queue entry and that
        // entry's callback is never called.
        m_StarDataRequests.RemoveAt(index);
        if (response == null)
        {
            DebugEx.Error("CP_LOAD_TOWERSTAR server return error: " + code);
            return;
        }

        List<int> rewarded = new List<int>(response.rewardlist);
        // Keyed by floor id minus LevelData.FLOOR_BASE, the same key a successful claim uses; it
        // replaces any earlier list for that floor.
        Singleton<DataCenter>.Ins.m_LevelData.StarRewardData[request.Key - LevelData.FLOOR_BASE] = rewarded;
        if (request.Value != null)
            request.Value(rewarded, request.Key);
    }

    private void OnRewardStarSrvResponse(object _Obj)
    {
        ushort code = (ushort)EventData.First(_Obj);
        byte[] data = (byte[])EventData.Second(_Obj);
        if (m_StarResultRequests.Count == 0)
            return;

        // Matched purely by order: the oldest pending claim is consumed whatever the reply, and on
        // a nonzero code its callback is not called.
        KeyValuePair<int, int> request = m_StarResultRequests[0];
        GetStarRewardResultCallBack callback = m_StarResultCallbacks[0];
        m_StarResultRequests.RemoveAt(0);
        m_StarResultCallbacks.RemoveAt(0);
        if (code != 0)
        {
            DebugEx.Error("CP_REWARD_STAR server return error: " + code);
            return;
        }

        List<int> rewarded;
        Dictionary<int, List<int>> starRewardData = Singleton<DataCenter>.Ins.m_LevelData.StarRewardData;
        // The claimed index is recorded locally before the callback runs, and the floor's list is
        // created if none was loaded; a repeated index is not added twice.
        if (!starRewardData.TryGetValue(request.Key - LevelData.FLOOR_BASE, out rewarded))
        {
            rewarded = new List<int>();
            starRewardData[request.Key - LevelData.FLOOR_BASE] = rewarded;
        }
        if (!rewarded.Contains(request.Value))
            rewarded.Add(request.Value);

        // Missing reply bytes still give the callback an empty ItemList_Response rather than null.
        ItemList_Response items = data != null ? ProtoBuf.SerializerFunc.Deserialize<ItemList_Response>(data) : new ItemList_Response();
        if (callback != null)
            callback(items);
    }

    // A story level won is passed with its rank, and the levels after it open.
    private void OnFinishOneLevel(int levelId, int rank, bool isWon)
    {
        if (!isWon || !LevelData.IsStoryLevel(levelId))
            return;
        Singleton<DataCenter>.Ins.m_LevelData.OnLevelFinished(levelId, rank);
    }
}
