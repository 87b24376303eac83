/*
 * A click clears the level selection: Select_Level goes out with nulls, then UnSelect_Level
 * follows.
 */
using UnityEngine;

public class LevelSelectDragHolder : MonoBehaviour {

    public LevelSelectDragHolder()
    {
    }

    void OnClick()
    {
        Singleton<NotificationMG>.Ins.Broadcast<LevelInfo, GameObject>(AllEvent.Select_Level, null, null);
        Singleton<NotificationMG>.Ins.Broadcast(AllEvent.UnSelect_Level);
    }
}
