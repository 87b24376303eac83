/*
 * Item categories numbered one to five, with None at zero.
 */
using Cmd;

public enum Categories
{
	None = 0,
	HeroDebris = 1,
	DrawingEquipment = 2,
	AdvancedMaterials = 3,							//进阶材料
	GoldenGem = 4,
	OtherProps = 5,
}
