/// <summary>
/// Enumerates the VIP data kinds with implicit values counting up from zero: CurrentVIPLevel is 0
/// and ArcadeOneKeyMopup, the last of 26 members, is 25; inserting a member shifts every later
/// value.
/// </summary>
public enum VIPDataType {
    CurrentVIPLevel,
    CurrentVIPExp,
    CrystalNeedded,
    LuckyDrawFreeTimes,
    ExcavationFreeTimeNormal,
    ExcavationFreeTimeSilver,
    ExcavationFreeTimeGold,
    BuyPhysicalTimes,
    MaxNumOfFriends,
    TeamFreeSlotNum,
    GemSyntSucRateIncreaseValue,
    GemMountCostReducePercent,
    TestFieldEnterTimes,
    ArenaFreeEnterTimes,
    RefiningElemetMultiple,
    BroadcastWhenEnterGame,
    BraveMazeMaxEnterTimes,
    VIPGiftBagID,
    EquipAutoStrenghenOpen,
    GemAutoSynthesisOpen,
    TestFieldBuyTimes,
    BraveMazeMaxBuyTimes,
    DigGoldDayTime,
    WorldBoosTimes,
    LevelMopupCD,
    ArcadeOneKeyMopup
}
