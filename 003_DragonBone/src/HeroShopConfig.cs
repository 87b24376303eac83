/*
 * One HeroShop row: twenty-five fields from columns 0 to 24, all ints except HeroDesc and
 * UnlockDesc.
 */
using UnityEngine;

public class HeroShopConfig
{
	public int ID;
	public int HeroType;
	public int ActorHeroID;
	public int AdvancedNewID;
	public int HeroQuality;
	public int AdvancedLevel;
	public int AdvancedLevelMax;
	/// <summary>
	/// Kept as the raw text of column 7; no parsing is applied.
	/// </summary>
	public string HeroDesc;
	public int GameEventID;
	public string UnlockDesc;
	public int ConsumeItemID;
	public int ConsumeItemNum;
	public int Discount;
	public int DiscountNum;
	public int TimeLimit;
	public int GiftItemID1;
	public int GiftItemID2;
	public int GiftItemID3;
	public int GiftItemID4;
	public int GiftItemID5;
	public int GiftItemID6;
	public int HeroHp;
	public int HeroAtt;
	public int HeroDef;
	public int HeroQualifications;
	public HeroShopConfig() {}
};
