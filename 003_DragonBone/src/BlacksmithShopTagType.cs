using UnityEngine;
using Cmd;

/// <summary>
/// Tag ids start at 0, so they can index the tab list directly.
/// </summary>
public enum BlacksmithShopTagType
{
	EquipStrengthen = 0,	// 装备强化
	EquipEvolve = 1,		// 装备进阶
	GemMounting = 2,		// 宝石镶嵌
	GemSynth = 3,			// 宝石合成
	EquipReform = 4,		// 装备洗练
}
