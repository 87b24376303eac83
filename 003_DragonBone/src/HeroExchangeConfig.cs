/*
 * One HeroExchange row; four int fields from columns 0 to 3.
 */
using UnityEngine;

public class HeroExchangeConfig
{
	public int ID;
	public int ExchangeItemID;
	public int ExchangeItemNum;
	public int HeroRewordId;
	public HeroExchangeConfig() {}
};
