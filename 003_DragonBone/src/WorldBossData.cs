
/// <summary>
/// Plain container for a world boss hurt value and four protocol messages, initially null.
/// </summary>
public class WorldBossData
{
    public int m_iHurtValue;
	public Cmd.WorldBossInfo m_WorldBossInfo = null;
	public Cmd.BossRoleList m_BossRoleList = null;
	public Cmd.ItemList_Response m_BossResult = null;
	public Cmd.WorldBossRole m_WorldBossRole = null;
}
