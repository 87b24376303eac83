/// <summary>
/// Keys of the data dictionary that LevelLogic prepares and LevelMG.OnStartPreparingLevel reads.
/// </summary>
public enum LevelPreparedDataKey
{
    LEVEL_CONFIG = 0,   // LevelConfig
    ALLY_ROLE = 1,      // RoleData[] of the player's team
    ENEMY_ROLE = 2,     // RoleData[] of the other player's team
    LEVEL_MODE = 5,     // LevelMode
}
