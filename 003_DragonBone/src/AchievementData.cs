/// <summary>
/// 成就类AchievementData
/// </summary>
public class AchievementData
{
    public int id;                            //成就id
    public int beforeAchieveID;               //前置成就id
    public int condition;                     //成就目标类型(后面表示填充是哪些类型)
    public int type;                          //成就类型(成就目录类型)
    public int condition_Value1;              //成就条件值1
    public int condition_Value2;              //成就条件值2
	public int condition_Value3;              //成就条件值3
    public bool hasFinished;                  //是否完成
    public bool hasPrized;                  //是否已领奖

    /// <summary>
    /// Only id and hasFinished are set. The other fields stay 0 or false until they are assigned.
    /// </summary>
    public AchievementData(int id, bool hasFinished)
     {
        this.id = id;
        this.hasFinished = hasFinished;
    }


}
//成就条件相关数据(当前成就数量) 
public class AchieveConditionDataStore
{
    public int logincontinuous;  //连续登陆次数
    public int progrdcontinuous;//关卡进度
    public int compcount;       //竞技场比赛次数
    public int consumeToken;    //累计消费嗨点数
    public int rechargeToken;   //累计获得嗨点数
    public int killedMonsterNum;       //总击杀怪物数
    public int ChallengeScore;       //最佳竞技场积分

}
