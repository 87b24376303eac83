/// <summary>
/// 游戏场景类型
/// </summary>
public enum GameState
{
    /// <summary>
    /// NO_STATE is zero, so it is the default value of GameState.
    /// </summary>
    NO_STATE = 0,
    SPLASH_STATE,
    LOGIN_STATE,
    MENU_STATE,
    LEVEL_STATE,
    ROLE_STATE,
    TEST_1,
    TEST_2,
};
