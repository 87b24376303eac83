using UnityEngine;

/// <summary>
/// Count equals the number of real activity ids plus None, so it can size lookup tables.
/// </summary>
public enum EActivityType
{
	None = 0,
	FirstSpend = 1,			//首充活动
	VIP = 2,                //VIP状态
	NewUser = 3,            //新服活动
	Level = 4,              //冲级送钻活动
	Lotter = 5,             //幸运转盘活动
	Code = 6,               //礼品兑换码活动
	SevenDaysAward = 7,		//七天登陆奖励
	Energy = 8,				//购买体力活动
	MonthCard = 9,			//月卡
	Count = 10,
}
