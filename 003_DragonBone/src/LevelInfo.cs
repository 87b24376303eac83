/*
 * Plain per-level record of attempts, rank, pass and lock flags, unlock animation flags and reset
 * counts.
 */
using UnityEngine;

public class LevelInfo
{
    public int ConfigId;
    public int TriedTime;
    public int Rank;
    public bool isPassed;
    public bool isLocked;
    public bool ShouldUnlockAnim;
    public bool ShouldUnlockChainAnim;
    public int LevelLevel;
    public int ResetTime;  //重置关卡次数
    public int iPassTimes;  //重置以后通过关卡次数
}
