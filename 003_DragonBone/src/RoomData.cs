/// <summary>
/// One room of the level being fought (CombatData.m_roomData); nothing is recorded per room yet.
/// </summary>
public class RoomData
{
}
