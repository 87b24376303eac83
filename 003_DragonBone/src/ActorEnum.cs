/// <summary>
/// Declares actor kinds, actor state flags, attribute identifiers and the ways an actor can die.
/// ActorType spaces kinds by tens: players at 1 and 2, combat NPCs at 11 and 12, pet and ride at 21
/// and 22, film and scene buff at 31 and 32, and the UI player at 40. AllAttributeType pairs each
/// base attribute with a percent form at a fixed offset.
/// </summary>
public enum ActorType
{
	None = 0,
	Major = 1,
	Other_Player = 2,
	NPC_For_Combat = 11,
	NPC_For_Infinite = 12,
	NPC_For_Pet = 21,
	NPC_For_Ride = 22,
	NPC_For_Film = 31,
	NPC_For_SceneBuff = 32,
	UI_Player = 40,
};

/// <summary>
/// Each state is its own bit, from 1 &lt;&lt; 1 (2) to 1 &lt;&lt; 12 (4096), so states combine with
/// bitwise OR and bit 0 is never set by any member.
/// </summary>
public enum ActorStateType
{
	Normal					= 1 << 1,		// 正常
	CannotControl			= 1 << 2,		// 无法控制
	CannotMove				= 1 << 3,		// 无法移动怪物
	CannotAttack			= 1 << 4,		// 无法殴打怪物
	CannotCastSkill			= 1 << 5,		// 无法让怪物施放技能
	CannotBeBuffed			= 1 << 6,		// 无法让怪物附加状态
	CannotBeAttacked		= 1 << 7,		// 无法殴打怪物
	CannotRefreshHatred		= 1 << 8,		// 无法刷新仇恨值
	AttackAbsorb			= 1 << 9,		// 殴打怪物的时候显示明显硬直
	AttackBounce			= 1 << 10,		// 殴打打怪物，怪物闪
	HealingEffectBonus		= 1 << 11,		// 对怪物加血时效果加倍
	Dead					= 1 << 12,		// 怪物已经死亡
};

public enum AllAttributeType
{
	None							= 0,

	HP								= 1,
	MOVSpeed						= 2,
	ATK								= 3,
	DEF								= 4,
	MaxHP							= 5,
	RegenHPSpeed					= 6,

	ATKSpeed						= 7,
	HitRating						= 8,
	DodgeRating						= 9,
	CritRating						= 10,

	POWER							= 11,		// 力量
	CONTITUTION						= 12,		// 体格
	DEXTERITY						= 13,		// 灵巧
	STAMINA							= 14,		// 精力

	ToHeavyArmor					= 20,		// 对重甲的伤害提成 20150515 去除伤害加成的作用 改为生命值
	ToLeatherArmor					= 21,		// 对皮甲的伤害提成 20150515 去除伤害加成的作用 改为重生能力
	ToClothArmor					= 22,		// 对布甲的伤害提成 20150515 去除伤害加成的作用 改为速度数值（赋给敌人）

	GOLD							= 30,		// 玩家金钱?
	TOKEN							= 31,		// 玩家钻石
	EXP								= 32,		// 玩家经验
	ENERGY							= 33,		// 玩家体力

	DamageResistance				= 60,
	DamageAddition					= 61,
	BreakDefense					= 62,
	SkillCD							= 63,
	SkillCDCount					= 64,
	
	
	/// <summary>
	/// Count is the offset for the percent forms, not an attribute itself. Base values must stay
	/// below 100, or a base such as 101 would collide with HPPercent.
	/// </summary>
	Count							= 100,
	HPPercent						= Count + HP,
	MOVSpeedPercent					= Count + MOVSpeed,
	/// <summary>
	/// ATKPercent is 100 + 3 = 103, and subtracting Count gives back ATK.
	/// </summary>
	ATKPercent						= Count + ATK,
	DEFPercent						= Count + DEF,
	MaxHPPercent					= Count + MaxHP,
	RegenHPSpeedPercent				= Count + RegenHPSpeed,

	ATKSpeedPercent					= Count + ATKSpeed,
	HitRatingPercent				= Count + HitRating,
	DodgeRatingPercent				= Count + DodgeRating,
	CritRatingPercent				= Count + CritRating,

	PowerPercent					= Count + POWER,
	ContitutionPercent				= Count + CONTITUTION,
	DexterityPercent				= Count + DEXTERITY,
	StaminaPercent					= Count + STAMINA,

	ToHeavyArmorPercent				= Count + ToHeavyArmor,
	ToLeatherArmorPercent			= Count + ToLeatherArmor,
	ToClothArmorPercent				= Count + ToClothArmor,

	GoldPercent						= Count + GOLD,
	TokenPercent					= Count + TOKEN,
	ExpPercent						= Count + EXP,
	EnergyPercent					= Count + ENERGY,

	DamageResistancePercent			= Count + DamageResistance,
	DamageAdditionPercent			= Count + DamageAddition,
	BreakDefensePercent				= Count + BreakDefense,
	SkillCDPercent					= Count + SkillCD,
	SkillCDCountPercent				= Count + SkillCDCount,

	// 设置角色持有的技能
	BuffState						= 200,
	TrigerSkill						= 201,	      // 角色直接触发一次特殊技能
	TriggerBuff						= 202,        // 角色直接触发buff
	TriggerSceneBuff				= 203,        // 角色直接触发游戏内buff
	TriggerNewMonsters				= 204,		  // 打怪中直接触发一波刷怪，参数为LevelMonsterProduce的ID

	// 角色当前状态
	ActorState						= 300,

	AttackID						= 400,
	AvatarID						= 401,

	LevelTimeCount					= 500,

	
}

public enum ActorWayOfDeath
{
	None = 0, 
	Killed = 1, 
	OutOfScreem = 2, 
	/// <summary>
	/// Count is 3, one past the last way of death.
	/// </summary>
	Count = 3, 
}
