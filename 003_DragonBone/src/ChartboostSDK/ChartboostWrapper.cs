/*
 * Declares two enums with explicit values: a three-way status-bar behavior and five level-type
 * categories numbered one to five.
 */
using UnityEngine;

using ChartboostSDK;


namespace ChartboostSDK
{
    public enum CBStatusBarBehavior
    {
        Ignore = 0,
        RespectButtons = 1,
        Respect = 2,
    }

    public enum CBLevelType
    {
        HIGHEST_LEVEL_REACHED = 1,
        CURRENT_AREA = 2,
        CHARACTER_LEVEL = 3,
        OTHER_SEQUENTIAL = 4,
        OTHER_NONSEQUENTIAL = 5,
    }
}
