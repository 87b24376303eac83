/*
 * Plain data record for one level, made only of public fields, with no methods or loading code of
 * its own. LevelName, LevelMusic, PreLevel and the four reward atlas and icon fields are strings,
 * and every other field is an int.
 */
using System;

public class LevelConfig
{
	public int ID;
	public string LevelName;
	public string LevelMusic;
	public int Type;
	public int LimityLevel;
	public int LevelLevel;
	public int MonsterLevel;
	public int TimeLimit;
	public int EliteId;
	public int Reward1;	
	public int FirstReward1;
	public int RechargeReward1;
	public int Reward2;
	public int Reward2Consum;
	public int Reward2Num;
	public int RewardGold;	
	public int EnterTime;
	public string PreLevel;	
	public int Exp;
	public int KingdomExp ;
	public int RoleNum;
	public int ResetCost;
	public int ItemId;		
	public int ItemNum;
	public string RewardAtlas1;	
	public string RewardIcon1;	
	public string RewardAtlas2;	
	public string RewardIcon2;	
	public int CombatScore;
	public int RandomMonster;
}
