public enum CombatTextType
{
	None = 0, 
	Attack = 1, 
	Cure = 2, 
	Dodge = 3, 
	Crit = 4, 
}

/// <summary>
/// Default(AnimColorState) is Normal.
/// </summary>
public enum AnimColorState
{
	Normal = 0,						//正常状态
	Selected = 1,					//出现的时候进行变白闪烁
	Healed = 2,						//回血变蓝
	Behited = 3,					//被击变暗
	EnemyTargeted = 4,				//怪物选中目标（未实现）
	Grey = 5,						//灰色状态
	NormalDiffuse = 6,				//更改Avatar的正常色彩
}
