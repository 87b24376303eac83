/// <summary>
/// Holds the local player data store, created by initialize and released by destroy.
/// </summary>
public class LocalDataMg
{
    public PlayerDataLocal m_PlayerDataLocal;

    public LocalDataMg()
    {

    }

    public void initialize()
    {
        m_PlayerDataLocal = new PlayerDataLocal();
    }

    public void destroy()
    {
        m_PlayerDataLocal = null;
    }
}
