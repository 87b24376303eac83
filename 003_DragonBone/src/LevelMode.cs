/// <summary>
/// Names level modes with fixed numeric codes; gaps such as 3, 5 and 9 have no member, so casting
/// those integers yields unnamed values.
/// </summary>
public enum LevelMode
{
	Normal              = 1,
	
	Elite               = 2,
	Arcade              = 4,
	Legend              = 6,
	GoblinChallenge     = 7, 
	GiantChallenge      = 8,
	Challenge           = 11,
	GuildNormal         = 12, 
	StrengthenStone     = 13,
	Gem                 = 14,
	Experience          = 15,
	WorldBoss           = 16,
	Arena               = 17,
	Yuanzheng           =19,
    FriendChallange     = 21, // 好友挑战Level ID
}
