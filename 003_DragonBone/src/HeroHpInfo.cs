/// <summary>
/// A hero's hit points kept on the client between the fights of an arcade or expedition run;
/// ArcadeMG and YuanzhengMG copy them from the server's Cmd.HeroHPInfo and update them after each
/// fight.
/// </summary>
public class HeroHpInfo
{
	public int heroId;
	public int heroHp;
}
