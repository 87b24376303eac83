/// <summary>
/// Implements IPlayerStatMG, with gold as the only stat that has any behaviour. addStat broadcasts
/// Player_Gold_Change with the amount for gold and stores no value itself. isStatEnough returns
/// true only for gold when the global play data controller's gold count is at least amount, so 100
/// gold against 100 is enough. getStat returns 0 on every path.
/// </summary>
public class PlayerStatMG : IPlayerStatMG 
{
    public PlayerStatMG() { }
    public static PlayerStatMG Initialize()
    {
        PlayerStatMG ret = new PlayerStatMG();
        return ret;
    }
    public void addStat(PlayerStat st, int amount)
    {
        switch (st)
        {
            case PlayerStat.Stat_Gold:
                {
                    Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Player_Gold_Change, amount);
                } break;
            case PlayerStat.Stat_Token:
                {
                } break;
            case PlayerStat.Stat_Energy:
                {
                } break;
        }
    }
    public bool isStatEnough(PlayerStat st, int amount)
    {
        switch (st)
        {
            case PlayerStat.Stat_Gold:
                {
                    if (Singleton<GlobalMG>.Ins.m_PlayDataController.GetCurrencyNum(ResourceType.GOLD) >= amount)
                        return true;
                } break;
            case PlayerStat.Stat_Token:
                {

                } break;
            case PlayerStat.Stat_Energy:
                {

                } break;
        }
        return false;
    }
    public int getStat(PlayerStat st)
    {
        switch (st)
        {
            case PlayerStat.Stat_Gold:
                {
                } break;
            case PlayerStat.Stat_Token:
                {
                } break;
            case PlayerStat.Stat_Energy:
                {
                } break;
        }
        return 0;
    }
}
