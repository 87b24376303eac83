using UnityEngine;


using Assets.Script.Data;

using Assets.Script.Our.Model;
using Assets.Script.Our.Model.Battle;

using Assets.Script.Our.Model.Battle.QuestEvent;

using Assets.Script.Our.Controller.Soul;

/// <summary>
/// Takes no arguments, so only the event's completion is signalled.
/// </summary>
public delegate void delEventFinished ();
