/*
 * Declares two parameterless void delegates, named for a world message fully entering or leaving
 * the clip area.
 */
using UnityEngine;


using ChartboostSDK;






public delegate void WorldMsgFullyEnteredClipAreaCallback();

public delegate void WorldMsgFullyLeftClipAreaCallback();
