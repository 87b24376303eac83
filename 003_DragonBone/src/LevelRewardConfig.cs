/// <summary>
/// One LevelReward row: ID from column 0, then eight groups of three ints, LevelStarNum,
/// LevelStarReward and RewardNum, which LevelRewardTable reads from columns 1 to 24 in that order.
/// </summary>
public class LevelRewardConfig
{
    public int ID;
    public int LevelStarNum1;
    public int LevelStarReward1;
    public int RewardNum1;
    public int LevelStarNum2;
    public int LevelStarReward2;
    public int RewardNum2;
    public int LevelStarNum3;
    public int LevelStarReward3;
    public int RewardNum3;
    public int LevelStarNum4;
    public int LevelStarReward4;
    public int RewardNum4;
    public int LevelStarNum5;
    public int LevelStarReward5;
    public int RewardNum5;
    public int LevelStarNum6;
    public int LevelStarReward6;
    public int RewardNum6;
    public int LevelStarNum7;
    public int LevelStarReward7;
    public int RewardNum7;
    public int LevelStarNum8;
    public int LevelStarReward8;
    public int RewardNum8;
}
