/// <summary>
/// The places around an actor where its attackers stand (ActorData._AttackSlotDict keys); the
/// values are contiguous.
/// </summary>
public enum AttackSlot
{
    SLOT_ONE = 1,
    SLOT_TWO = 2,
    SLOT_THREE = 3,
    SLOT_FOUR = 4,
    SLOT_FIVE = 5,
    SLOT_SIX = 6,
    SLOT_SEVEN = 7,
    SLOT_EIGHT = 8,
}
