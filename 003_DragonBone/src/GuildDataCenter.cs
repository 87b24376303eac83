/*
 * Keeps the client's copy of the player's guild record, a cached permission row, the application
 * list and the member limit for each guild level, all read from config tables or server replies.
 * Load methods send requests to the main server. The reply handlers then call the matching
 * OnReceive method, which replaces the stored data or forwards it to a callback. Most getters
 * return 0 or false while no record is held, and the setters do nothing then. Init must run before
 * GetMemberLimit, because it builds the limit array.
 */
using UnityEngine;
using Cmd;
using System.Collections.Generic;
using Net;

/// <summary>
/// 工会数据中心
/// </summary>
public class GuildDataCenter
{
    /// <summary>
    /// Filled by the server with either applications waiting for approval or the guilds this player
    /// has applied to, depending on the request type, and also added to locally by
    /// AddApplayJoinGuildData.
    /// </summary>
    public List<GuildApplyData> m_GuildApplyDatas = new List<GuildApplyData>();
    public GuildDataCenter()
    {
    }

    /// <summary>
    /// Returns the post unchanged, so sorting by this value orders posts by their number, with 4
    /// after 1.
    /// </summary>
    public static int GetGuildPostSortValue(int iPost)
    {
        int value = iPost;

        return value;
    }

    /// <summary>
    /// Index is guild level minus one; filled by FillMemberLimits.
    /// </summary>
    private int[] m_GuildLevelMemberLimits;
    private RoleGuild_Response m_MyGuildData = null;

    /// <summary>
    /// Permission row and the post it was looked up for; OwnerPower compares this post with the
    /// record's current post to decide when to look the row up again.
    /// </summary>
    private MemberPermissionConfig m_MyPowerConfig;
    private int m_iMyPowerPost = 0;

    /// <summary>
    /// 是否已经从服务器获取了自己帮派的数据
    /// </summary>
    private bool m_bHasReceiveMyGuildData = false;
    public bool HasReceiveMyGuildData
    {
        get { return m_bHasReceiveMyGuildData; }
        set { m_bHasReceiveMyGuildData = value; }
    }

    public void Init()
    {
        /// 成员人数上限
        FillMemberLimits();
    }

    /// <summary>
    /// Creates an empty record if none exists, so after this call IsJoinGuild is true for any
    /// positive idx.
    /// </summary>
    public void SetGuildID( int idx )
    {
        if(m_MyGuildData == null)
        {
            m_MyGuildData = new RoleGuild_Response();
        }
        m_MyGuildData.guildidx = idx;
    }
 
    public Color GetPostTextColor(int iPost)
    {
        // Post 4 gets its own colour; every other value, including unknown ones, gets the second
        // colour.
        if( 4 == iPost)
        {
            return new Color(1f, 0.88235295f, 0.23529412f, 1f);
        }
        else
        {
            return new Color(0.31764707f, 0.6784314f, 0f, 1f);
        }
    }


    /// <summary>
    /// Unknown posts, including 0 and 1, fall back to the Guild_Member key.
    /// </summary>
    public string GetPostNameLocalicationString(int iPost)
    {
        if( 4 == iPost )
        {
            return Localization.instance.Get("Guild_President");
        }
        else if ( 2 == iPost)
        {
            return Localization.instance.Get("Guild_Elite");
        }
        else if (3 == iPost)
        {
            return Localization.instance.Get("Guild_Vice_President");
        }
        else
        {
            return Localization.instance.Get("Guild_Member");
        }
    }


    /// <summary>
    /// 获取和设置贡献值
    /// </summary>
    public int Contribution
    {
        get
        {
            if (m_MyGuildData == null)
            {
                return 0;
            }
            else
            {
                return m_MyGuildData.contribution;
            }
        }

        // With no record the new value is dropped and no event is posted; otherwise the
        // OwnGuildContribution event is posted on every set, even when the value did not change.
        set
        {
            if (m_MyGuildData != null)
            {
                m_MyGuildData.contribution = value;
                EventMG.GameEvent.PostEvent(GameEventType.OwnGuildContribution, null, null, EventHandleType.InUpdate);
            }
        }
    }

    /// <summary>
    /// 获取和设置消耗的贡献值
    /// </summary>
    public int ConsumeContribution
    {
        get
        {
            if (m_MyGuildData == null)
            {
                return 0;
            }
            else
            {
                return m_MyGuildData.consumecb;
            }

        }

        set
        {
            if (m_MyGuildData != null)
            {
                m_MyGuildData.consumecb = value;
                EventMG.GameEvent.PostEvent(GameEventType.UseGuildContribution, null, null, EventHandleType.InUpdate);

            }
        }
    }

    /// <summary>
    /// 获取和设置帮战次数
    /// </summary>
    public int NormalLevelCount
    {
        get
        {
            if (m_MyGuildData == null)
            {
                return 0;
            }
            else
            {
                return m_MyGuildData.convfbcount;
            }

        }

        // Unlike the contribution setters, this posts no event.
        set
        {
            if (m_MyGuildData != null)
            {
                m_MyGuildData.convfbcount = value;
            }
        }
    }

    /// <summary>
    /// 获取和设置能量恢复时间
    /// </summary>
    public int EnergyTime
    {
        get
        {
            if (m_MyGuildData == null)
            {
                return 0;
            }
            else
            {
                return m_MyGuildData.energytime;
            }

        }

        set
        {
            if (m_MyGuildData != null)
            {
                m_MyGuildData.energytime = value;
            }
        }
    }

    // 获取帮派ID
    public int GetGuildID()
    {
        if (m_MyGuildData == null)
        {
            return 0;
        }
        else
            return m_MyGuildData.guildidx;
    }

    public int GetGuildPost()
    {
        if (m_MyGuildData == null)
        {
            return 0;
        }
        
        return m_MyGuildData.guildpost;
    }

    /// <summary>
    /// The two setter calls write back the values just stored, so they only serve to post the
    /// contribution events. Clearing the application list makes the next LoadGuildApplyDataFromSrv
    /// request it again.
    /// </summary>
    public void OnReceiveMyGuildData(RoleGuild_Response rd)
    {
        m_MyGuildData = rd;
        Contribution = rd.contribution;
        ConsumeContribution = rd.consumecb;

        m_GuildApplyDatas.Clear();
    }

    /// <summary>
    /// Changing the post makes the next OwnerPower call look up the row for post 1 (key 380100004).
    /// </summary>
    public void SetGuildMember()
    {
        if (m_MyGuildData == null)
        {
            m_MyGuildData = new RoleGuild_Response();
        }
        m_MyGuildData.guildpost = 1;
    }

    public bool OwnerPower(EGuildPowerType type)
    {
        // The permission row is cached for the current post and looked up again when the post
        // changes. Without guild data no permission is granted.
        if( null == m_MyGuildData )
        {
            m_MyPowerConfig = null;
        }
        else if( null == m_MyPowerConfig || m_iMyPowerPost != m_MyGuildData.guildpost )
        {
            m_MyPowerConfig = null;
            m_iMyPowerPost = m_MyGuildData.guildpost;
            int iKey = 0;
            // Example: post 3 gives key 380100002. Any post outside 1–4 leaves the key at 0, so no
            // row is loaded and every permission check returns false.
            if( 4 == m_MyGuildData.guildpost )
            {
                iKey = 380100001;
            }
            else if (3 == m_MyGuildData.guildpost)
            {
                iKey = 380100002;
            }
            else if (2 == m_MyGuildData.guildpost)
            {
                iKey = 380100003;
            }
            else if (1 == m_MyGuildData.guildpost)
            {
                iKey = 380100004;
            }

            if (0 != iKey)
            {
                MemberPermissionTable table = Singleton<ConfigMG>.Ins.m_MemberPermissionTable;
                m_MyPowerConfig = table.GetConfigByKey(iKey);
            }
        }

        if (null == m_MyPowerConfig)
        {
            return false;
        }

        // A permission counts as granted when its column value is above zero.
        if (EGuildPowerType.DismissGuild == type)
        {
            return m_MyPowerConfig.DismissGuild > 0;
        }
        else if (EGuildPowerType.EditNotice == type)
        {
            return m_MyPowerConfig.EditNotice > 0;
        }
        else if (EGuildPowerType.MemberApproval == type)
        {
            return m_MyPowerConfig.MemberApproval > 0;
        }
        else if (EGuildPowerType.MemberDemotion == type)
        {
            return m_MyPowerConfig.MemberDemotion > 0;
        }
        else if (EGuildPowerType.MemberExpel == type)
        {
            return m_MyPowerConfig.MemberExpel > 0;
        }
        else if (EGuildPowerType.MemberPromote == type)
        {
            return m_MyPowerConfig.MemberPromote > 0;
        }
        else if (EGuildPowerType.QuitGuild == type)
        {
            return m_MyPowerConfig.QuitGuild > 0;
        }
        else if (EGuildPowerType.TransferPower == type)
        {
            return m_MyPowerConfig.TransferPower > 0;
        }
        else if (EGuildPowerType.UpgradeEvent == type)
        {
            return m_MyPowerConfig.UpgradeEvent > 0;
        }
        else if (EGuildPowerType.UpgradeGuild == type)
        {
            return m_MyPowerConfig.UpgradeGuild > 0;
        }

        // Enum values not listed above are always refused.
        return false;
    }

    public void SetGuildChairman()
    {
        if( m_MyGuildData == null )
        {
            m_MyGuildData = new RoleGuild_Response();
        }
        m_MyGuildData.guildpost = 4;
    }

    public bool IsChariman()
    {
        if(m_MyGuildData == null)
        {
            return false;
        }
        else
        {
            return 4 == m_MyGuildData.guildpost;
        }
    }

    /// <summary>
    /// 是否加入了帮派
    /// </summary>
    public bool IsJoinGuild()
    {
        if (m_MyGuildData == null)
        {
            return false;
        }

        // Only a positive guildidx counts as membership; a record with guildidx 0 is treated as
        // not joined.
        return m_MyGuildData.guildidx > 0 ;
    }

    /// <summary>
    /// 退出帮派
    /// </summary>
    public void ExitGuild()
    {
        // Only the record is dropped. The cached permission row is cleared on the next OwnerPower
        // call, and the application list is kept.
        m_MyGuildData = null; 
    }

    /// <summary>
    /// 根据帮派等级获取帮派的Config
    /// </summary>
    /// <param name="iLevel"></param>
    /// <returns></returns>
    public UnionMainConfig GetUnionConfigFromLevel( int iLevel )
    {
        UnionMainTable table = Singleton<ConfigMG>.Ins.m_UnionMainTable;
        // Linear scan that returns the first entry with that level, or null when no entry has it.
        foreach ( var cfg in table.GetConfig() )
        {
            if( cfg.Value.UnionLevel == iLevel)
            {
                return cfg.Value;
            }
        }

        return null;
    }

    /// <summary>
    /// 不同等级帮派可容纳的成员人数
    /// </summary>
    private void FillMemberLimits()
    {
        UnionMainTable table = Singleton<ConfigMG>.Ins.m_UnionMainTable;

        // The array size equals the number of entries, which assumes levels run 1..N. Example:
        // five entries with levels 1–5 fill indexes 0–4; an entry with level 7 would be skipped.
        m_GuildLevelMemberLimits = new int[table.GetConfig().Count];

        foreach ( var cfg in table.GetConfig() )
        {
            int iIndex = cfg.Value.UnionLevel - 1;

            // Taken over every entry, including any skipped by the range check, so GuildMaxLevel
            // can exceed the array length.
            m_iGuildMaxLevel = Mathf.Max(m_iGuildMaxLevel, cfg.Value.UnionLevel);

            if (iIndex >= 0 && iIndex < m_GuildLevelMemberLimits.Length)
            {
                m_GuildLevelMemberLimits[iIndex] = cfg.Value.UnionMember;
            }     
        }
    }

    private int m_iGuildMaxLevel = 0;
    public int GuildMaxLevel
    {
        get{ return m_iGuildMaxLevel; }
    }


    public void LoadMyGuildDataFromSrv()
    {
        // The flag becomes true once the reply handler (CP_LOAD_ROLEGUILD_Handler) runs.
        m_bHasReceiveMyGuildData = false;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_LOAD_ROLEGUILD, null);
    }

    /// <summary>
    /// 加载可以加入的帮派列表
    /// </summary>
    /// <param name="idx">从此处列表开始</param>
    /// <param name="iCount">请求多少个</param>
    public void LoadGuildListData(int idx, int iCount, OnReceiveGuildListDataDelegate OnCallback )
    {
        // Only one callback is kept; a second request before the reply replaces it, and both
        // replies then go to the newer callback.
        m_ReceiveCallback = OnCallback;

        GuildList_Request req = new GuildList_Request();

        req.idx = idx;
        req.num = iCount;

        BaseMonoMG<NetMG>.Ins.SendToMainSrv<GuildList_Request>(NetProtocol.CP_LOAD_GUILDLIST, req);
    }

    protected OnReceiveGuildListDataDelegate m_ReceiveCallback = null;
    /// <summary>
    /// Called by CP_LOAD_GUILDLIST_Handler. The callback is not cleared, so it also receives any
    /// later list reply.
    /// </summary>
    public void OnReceiveGuildListData(GuildList gr)
    {
        if (null != m_ReceiveCallback)
        {
            m_ReceiveCallback(gr);
        }
    }

    /// <summary>
    /// 从服务器获取帮派申请的数据
    /// </summary>
    public void LoadGuildApplyDataFromSrv()
    {
        // Players allowed to approve members ask for type 2, the applications to their guild.
        // Everyone else asks for type 1, their own applications.
        if(OwnerPower(EGuildPowerType.MemberApproval))
        {
            GuildApplyList_Request req = new GuildApplyList_Request();
            /// 审批
            req.type = 2;

            BaseMonoMG<NetMG>.Ins.SendToMainSrv<GuildApplyList_Request>(NetProtocol.CP_LOAD_GUILDAPPLY, req);
        }
        else
        {
            // A member without approval rights has no own applications to view. A non-empty list
            // is not requested again, so entries added locally also stop this request.
            if (IsJoinGuild())
            {
                return;
            }

            if (m_GuildApplyDatas.Count > 0)
            {
                return;
            }

            GuildApplyList_Request req = new GuildApplyList_Request();
            /// 查看已经申请
            req.type = 1;

            BaseMonoMG<NetMG>.Ins.SendToMainSrv<GuildApplyList_Request>(NetProtocol.CP_LOAD_GUILDAPPLY, req);
        }
    }

    /// <summary>
    /// Refused when already in a guild, when 10 applications are pending, or when this guild is
    /// already in the list.
    /// </summary>
    public bool EnableApplyJoinGuild( int idx )
    {
        if (IsJoinGuild())
        {
            return false;
        }

        if( m_GuildApplyDatas.Count >= 10 )
        {
            return false;
        }

        for( int i=0; i<m_GuildApplyDatas.Count; ++i )
        {
            if (m_GuildApplyDatas[i].guildidx == idx )
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// 客户端比服务器数据先行加一
    /// </summary>
    /// <param name="idx"></param>
    public void AddApplayJoinGuildData( int idx )
    {
        // Only guildidx is set, so this entry can match RemoveApplyUID only if its default uid
        // equals the id given.
        GuildApplyData gd = new GuildApplyData();

        gd.guildidx = idx;

        m_GuildApplyDatas.Add(gd);
    }



    /// <summary>
    /// Removes only the first entry with this uid; does nothing when none matches.
    /// </summary>
    public void RemoveApplyUID( int id )
    {
        for( int i=0; i<m_GuildApplyDatas.Count; ++i )
        {
            if (m_GuildApplyDatas[i].uid == id)
            {
                m_GuildApplyDatas.RemoveAt(i);
                break;
            }
        }
    }
    /// <summary>
    /// 收到从服务器下来的帮派请求列表
    /// </summary>
    /// <param name="data"></param>
    public void OnReceiveGuildApplyData( GuildApplyList data)
    {
        // Replaces the whole list, dropping entries added locally with AddApplayJoinGuildData.
        m_GuildApplyDatas.Clear();

        for( int i=0; i<data.list.Count; ++i )
        {
            m_GuildApplyDatas.Add(data.list[i]);
        }

        // Refreshes the detail view only when an instance exists.
        if (null != GuildDetailLogic.s_Instance)
        {
            GuildDetailLogic.s_Instance.UpdateCheckAllItems();
        }
    }

    /// <summary>
    /// 获取帮派人数上限
    /// </summary>
    /// <param name="iLevel"></param>
    /// <returns></returns>
    public int GetMemberLimit( int iLevel )
    {
        // Example: level 3 reads index 2. Level 0, negative levels and levels past the array all
        // return 0.
        int iIndex = iLevel - 1;
        if (iIndex >= 0 && iIndex < m_GuildLevelMemberLimits.Length)
        {
            return m_GuildLevelMemberLimits[iIndex];
        }

        return 0;
    }
}
