/*
 * Named time events for a level. TimeEventPair is a serializable pair of name and id, and
 * TimeEventPairSort orders pairs by id, lowest first. LevelTimeTrigger keeps m_TimeEvents:
 * AddEvent appends when no entry has the exact name, and AddEventSort inserts in id order,
 * skipping names that are a prefix of an existing name. GetSaveDatas rebuilds m_TimeEventsEx from
 * the events matched to ETT_TRIGGER area triggers under TriggerRoot. It returns that filtered set
 * for Elite and Legend modes and the full list otherwise.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Serializable lets Unity save these pairs inside the trigger's public lists.
/// </summary>
[Serializable]
public class TimeEventPair
{
    public int iEventID;//时间场景的索引
    public string EventName;//时间场景的名字

    public TimeEventPair(string Name)
    {
        iEventID = 0;
        EventName = Name;
    }

    public TimeEventPair(string Name, int iID)
    {
        iEventID = iID;
        EventName = Name;
    }

    public TimeEventPair()
    {
        iEventID = 0;
        EventName = string.Empty;
    }
}
public class TimeEventPairSort : System.Collections.Generic.IComparer<TimeEventPair>
{
    public TimeEventPairSort()
    {
    }

    //为了保证自定义的排序的写法
    public int Compare(TimeEventPair a, TimeEventPair b)
    {
        // Ids 3 and 5 give -1, so List.Sort with this comparer puts 3 first.
        if (a.iEventID > b.iEventID)
            return 1;
        else if (a.iEventID < b.iEventID)
            return -1;
        else
            return 0;
    }

} //TimeEventPairSort

public class LevelTimeTrigger : MonoBehaviour
{
    public int m_iCurrentRoomEventBegin;
    public int m_iCurrentRoomEventEnd;
    public List<TimeEventPair> m_TimeEvents = new List<TimeEventPair>();
    public List<TimeEventPair> m_TimeEventsEx = new List<TimeEventPair>();

    public bool m_IsNormalLevel = true;

    public TimeEventPair[] GetSaveDatas(LevelMode levelmode)
    {
        // The filtered list is rebuilt on every call, even for modes that then return
        // m_TimeEvents. ToArray returns a new array each time.
        UpdateEventListForSpecialLevel();
        if (LevelMode.Elite == levelmode || LevelMode.Legend == levelmode)
        {
            return m_TimeEventsEx.ToArray();
        }

        return m_TimeEvents.ToArray();
    }

    public void GatherEvents()
    {
    }

    private void AddEventSort(string triggerName, int id)
    {
        for(int i= 0; i < m_TimeEvents.Count; i++)
        {
            // Compares only the first triggerName.Length characters. If "DoorA1" is present,
            // adding "DoorA" is skipped; adding "DoorA1" after "DoorA" is not.
            if(string.Compare(m_TimeEvents[i].EventName,0,triggerName,0,triggerName.Length) == 0)
            {
                return ;
            }      
        }

        bool bInserted = false;
        for(int i = 0; i < m_TimeEvents.Count; i++)
        {
            // Inserted before the first larger id, so [2,5] plus 4 gives [2,4,5], and equal ids
            // keep the order they were added in.
            if(m_TimeEvents[i].iEventID > id)
            {
                m_TimeEvents.Insert(i,new TimeEventPair(triggerName,id));
                bInserted = true;
                break;
            }
        }
        if(!bInserted)
        {
            m_TimeEvents.Add(new TimeEventPair(triggerName,id));
        }
    }

    public void AddEvent(string triggerName, int id)
    {
        for(int i= 0; i < m_TimeEvents.Count; i++)
        {
            // Duplicates are found by exact name only, and new entries go to the end regardless of
            // id.
            if(m_TimeEvents[i].EventName == triggerName)
            {
                return ;
            }      
        }
        m_TimeEvents.Add(new TimeEventPair(triggerName, id));
    }

    public void UpdateEventListForSpecialLevel()
    {
        // An object named TriggerRoot must exist, or the next line throws. Inactive
        // LevelAreaTriggers are included.
        GameObject go = GameObject.Find("TriggerRoot");
        LevelAreaTrigger[] trigs = go.GetComponentsInChildren<LevelAreaTrigger>(true);
        m_TimeEventsEx.Clear();
        foreach(TimeEventPair item in m_TimeEvents)
        {
            foreach(var trig in trigs)
            {
                if(item.EventName == trig.name)
                {
                    if(trig.m_TriggerType == ELevelTriggerType.ETT_TRIGGER)
                    {
                        m_TimeEventsEx.Add(new TimeEventPair(item.EventName,item.iEventID));
                        // Only the first trigger with a matching name is checked for type, so each
                        // event is copied at most once, keeping m_TimeEvents order.
                        break;
                    }
                }
            }
        }
    }

}
