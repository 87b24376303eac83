/// <summary>
/// Message table ids of the friend replies' alerts (ints, as SetPanelLogic.Logout takes one).
/// </summary>
public static class LocalId
{
    public const int kMainFriendAddNotExit = 210300011;     // the player to add does not exist
    public const int kReciverMessage = 210300012;           // no player found
    public const int kEnergyNotEnoughFriend = 210300013;    // the friend's energy is used up
    public const int kFireHeroFailed = 210300014;           // the hero could not be dismissed
    public const int kServerReturnError = 210300015;        // the server answered with an error
}
