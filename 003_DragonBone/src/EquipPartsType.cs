/// <summary>
/// Count (7) is the number of slots, so per-slot arrays can be sized with it. New parts go before
/// Count.
/// </summary>
public enum EquipPartsType
{
	Head = 0,				//头部
	Cuirass = 1,			//胸部
	Shoes = 2,				//脚部
	Weapon = 3,				//武器
	Ring = 4,				//戒指
	NeckLace = 5,			//项链
	Fashion = 6,			//时装
	Count = 7,				
}
