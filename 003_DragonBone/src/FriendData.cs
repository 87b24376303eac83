/*
 * Holds the player's friend state in one object: friends keyed by uid, detailed role records keyed
 * by string, friend teams with their equipment replies, the friend fight in progress, and the
 * daily praise and reward bookkeeping. initialize must run before the other methods, because it
 * creates every collection; the praise and award helpers also rebuild their list if it is null.
 * Praising goes through AddFriendToPraisedFriendsList so that m_PraisedFriends and m_praiseCount
 * change together, which LeftPraiseTimes relies on.
 */
using System.Collections.Generic;
using Cmd;

/// <summary>
/// The player's friend data: the friend list, praise state and rewards (CP_LOAD_FRIEND reply),
/// the friend teams and heroes looked at, and the friend fight in progress.
/// </summary>
public class FriendData
{
    public Dictionary<int, SimpleRole> m_FriendSimpleData;
    public Dictionary<string, RoleData> m_FriendDetailedInfor;
    public Dictionary<int, List<int>> m_FriendTeamList;
    public Dictionary<int, ItemList_Response> m_TeamMemberEquipInfor;

    public bool IsInFriend;
    public PlayerData m_ChallengePlayer;
    public HeroIdxList_Request mHeroIdxList_Request;
    public int myFightCapacity;
    public float m_ChallangeCD;

    public int m_praiseCount;
    public int m_BePraiseCount;
    public List<int> m_PraisedFriends;
    public List<int> m_ReceivedAwardList;
    public List<FriendPraiseDropInfo> m_PraisedRewardList;

    public FriendData()
    {
    }

    /// <summary>
    /// Resets every field, so it also clears the data; the collections are replaced, not cleared,
    /// so anything holding the old references still sees the old contents.
    /// </summary>
    public void initialize()
    {
        m_FriendSimpleData = new Dictionary<int, SimpleRole>();
        m_FriendDetailedInfor = new Dictionary<string, RoleData>();
        m_FriendTeamList = new Dictionary<int, List<int>>();
        m_TeamMemberEquipInfor = new Dictionary<int, ItemList_Response>();
        IsInFriend = false;
        m_ChallengePlayer = null;
        mHeroIdxList_Request = null;
        myFightCapacity = 0;
        m_ChallangeCD = 0;
        m_praiseCount = 0;
        m_BePraiseCount = 0;
        m_PraisedFriends = new List<int>();
        m_ReceivedAwardList = new List<int>();
        m_PraisedRewardList = new List<FriendPraiseDropInfo>();
    }

    public bool isMyFriend(int uid)
    {
        return m_FriendSimpleData.ContainsKey(uid);
    }

    // Each friend can be praised once a day.
    public int LeftPraiseTimes()
    {
        // Friend count minus praises made: 10 friends with 3 already praised gives 7.
        return m_FriendSimpleData.Count - m_praiseCount;
    }

    public bool isFriendHasBePraised(int uid)
    {
        return m_PraisedFriends != null && m_PraisedFriends.Contains(uid);
    }

    public void AddFriendToPraisedFriendsList(int uid)
    {
        if (m_PraisedFriends == null)
            m_PraisedFriends = new List<int>();
        // A uid already in the list neither adds again nor raises m_praiseCount, so each friend is
        // counted once.
        if (!m_PraisedFriends.Contains(uid))
        {
            m_PraisedFriends.Add(uid);
            ++m_praiseCount;
        }
    }

    public bool isAwardHasBeReceived(int awardId)
    {
        return m_ReceivedAwardList != null && m_ReceivedAwardList.Contains(awardId);
    }

    public void addReceivedAwardId(int awardId)
    {
        if (m_ReceivedAwardList == null)
            m_ReceivedAwardList = new List<int>();
        // A repeated award id is ignored, so the list never holds duplicates.
        if (!m_ReceivedAwardList.Contains(awardId))
            m_ReceivedAwardList.Add(awardId);
    }

    // The remaining friend fight cooldown counts down in FriendCD.
    public void startFriendChallangeCD()
    {
        // Passes the stored cooldown to the FriendCD singleton; m_ChallangeCD itself is not
        // changed here.
        FriendCD.Ins.startCD(m_ChallangeCD);
    }
}
