/*
 * Holds the player's profile, roles, items, VIP and arcade-point state, and turns large numbers
 * into unit-suffixed strings. Both arcade-point setters store the value first and then post a game
 * event on every assignment, including an assignment of the same value. initialize creates the
 * combat data and hands the same instance to the data center.
 */
using System.Collections.Generic;

public class PlayerData
{
    public int PlayerId;

    public string PlayerName;

    public float energyRecverResidualtime;
    /// <summary>
    /// 角色的“扫荡阵”的CD结点。是扫荡一个关卡后的时间戳，等于当前时间 + 扫荡所花费时间
    /// </summary>
    public int LevelMopupCDTimeStamp;
	public int m_LastNewbies;
	public int m_authcard;
	public int m_authtime;
    public Dictionary<int, RoleData> m_RoleDatas = new Dictionary<int, RoleData>();

    public List<RoleData> choosedRole = new List<RoleData>();

    private int m_OwnArcdeScore;
    public int OwnArcadePoint
    {
        get
        {
            return m_OwnArcdeScore;
        }
        set
        {
            m_OwnArcdeScore = value;
            EventMG.GameEvent.PostEvent(GameEventType.OwnChallengePoint, null, null, EventHandleType.InUpdate);
        }
    }

    /// <summary>
    /// Starts at -10000 until first assigned; its setter posts UseChallengePoint, not the own-point
    /// event.
    /// </summary>
    private int m_ConmuseArcadePoint = -10000;
    public int ConmuseArcadePoint
    {
        get
        {
            return m_ConmuseArcadePoint;
        }
        set
        {
            m_ConmuseArcadePoint = value;
            EventMG.GameEvent.PostEvent(GameEventType.UseChallengePoint, null, null, EventHandleType.InUpdate);
        }
    }

    public int ArcadeCredits;
    public int VIPLevel;
    public int VIPexp;
    public Cmd.VIPData VipData;

    private CombatData combatData;


    public int hasLoadItemNum;

    public Dictionary<int, ItemData> m_ItemDatas = new Dictionary<int, ItemData>();

 

    public int fightingCapacity;
    public int _CorpsLevel = 1;
    public int _CorpsExp;
    public int _LastMainQuest;

    public bool IsAutoMode;
    public int finalSkillId;
    public int finalSkillLv;

	public int renameCount;
    
    public int headIconID;


    public void serialization()
    {
       
    }

    public void initialize()
    {
        // Calling initialize again replaces both the private field and the data center's reference
        // with a new object.
        combatData = new CombatData();
        Singleton<DataCenter>.Ins.m_CombatData = combatData;
    }

    /// <summary>
    /// Splits num into hundred-million and ten-thousand groups joined by localized unit symbols;
    /// 123456789 gives 1, GoldSymbols_02, 2345, GoldSymbols_01, 6789, and 50000 gives 5,
    /// GoldSymbols_01 with no trailing zeros.
    /// </summary>
    public static string lessenNumber(int num)
    {
        string lessenNum = string.Empty;
        if (num >= 100000000)
        {
            lessenNum = (num / 100000000).ToString() + Localization.instance.Get("GoldSymbols_02");
            // An exact multiple such as 200000000 leaves 0 here, so the result is just 2 followed
            // by the first unit.
            num = num % 100000000;
            if (num == 0)
            {
                return lessenNum;
            }
            if (num >= 10000)
            {
                // This branch appends to the hundred-million prefix gathered above.
                lessenNum = lessenNum + (num / 10000).ToString() + Localization.instance.Get("GoldSymbols_01");
                if (num % 10000 != 0)
                {
                    lessenNum = lessenNum + (num % 10000).ToString();
                }
            }
            else
            {
                // A remainder under ten thousand is appended with no unit, so 100000123 gives 1,
                // GoldSymbols_02, 123.
                lessenNum = lessenNum + num.ToString();
            }
        }
        else if (num >= 10000)
        {
            lessenNum = (num / 10000).ToString() + Localization.instance.Get("GoldSymbols_01");
            if (num % 10000 != 0)
            {
                lessenNum = lessenNum + (num % 10000).ToString();
            }
        }
        else
        {
            // Anything under 10000, zero and negatives included, comes back as plain digits.
            return num.ToString();
        }
        return lessenNum;
    }
}
