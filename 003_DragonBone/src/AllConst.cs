/// <summary>
/// Shared compile-time constants used across the game: actor and loading-tip counts and intervals,
/// the loading-tip key prefix, movement and shadow speeds, standard attack time and hit-area
/// offsets, anti-cheat log settings, and the effect prefab path.
/// </summary>
public class AllConst
{
    public const int c_ActorCount = 8;
    public const int c_TipsCount = 50;
    public const float c_fShowActorInterval = 0.08f;
    public const float c_fChangeTipsInterval = 5.0f;
    public const string c_LoadTipStr = "LoadingTips_";
    public const float c_fUpTime = 0.8f;
    public const float c_fStayTime = 1.5f;
    public const float c_fShadowSpeed = 4000.0f;
    public const float c_fUpDownSpeed = 8500.0f;
	public const float c_StandardAttackTime = 0.5f;             // 普通攻击时间
    public const float c_fXAttackAreaAdjustValue = 80.0f;       // 判定区域X(宽度)偏移值
    public const float c_fYAttackAreaAdjustValue = 30.0f;       // 判定区域Y(高度)偏移值
    public const int c_PreventCheatLogRate = 30;
    public const int c_PreventCheatLogTimes = 20;
    public const string c_EffectPath = "Effect/prefab/";
}
