/*
 * Gives static access to the single event center of each event enum type and pumps them all. Each
 * property simply returns EventCenter<X>.Ins(), so code that calls Ins directly shares the same
 * instance. Init creates every center up front and keeps this object alive across scene loads.
 * Update then delivers each center's queued events.
 */
using UnityEngine;
using Net;

public class EventMG : BaseMonoMG<EventMG>
{
    public static EventCenter<AllEventType> AllEvent
    {
        get
        {
            return EventCenter<AllEventType>.Ins();
        }
    }

    public static EventCenter<NetEventType> NetEvent
    {
        get
        {
            return EventCenter<NetEventType>.Ins();
        }
    }

    public static EventCenter<GameEventType> GameEvent
    {
        get
        {
            return EventCenter<GameEventType>.Ins();
        }
    }

    public static EventCenter<SysEventType> SysEvent
    {
        get
        {
            return EventCenter<SysEventType>.Ins();
        }
    }

    public static EventCenter<NetProtocol> ProtocolEvent
    {
        get
        {
            return EventCenter<NetProtocol>.Ins();
        }

    }

    public static EventCenter<CombatEvent> CombatEvent
    {
        get
        {
            return EventCenter<CombatEvent>.Ins();
        }

    }

    public static EventCenter<DataUpdateEventType> DataUpdateEvent
    {
        get
        {
            return EventCenter<DataUpdateEventType>.Ins();
        }
    }

    public void Init()
    {
        EventCenter<AllEventType>.Ins();
        EventCenter<NetEventType>.Ins();
        EventCenter<GameEventType>.Ins();
        EventCenter<NetProtocol>.Ins();
        EventCenter<SysEventType>.Ins();
        EventCenter<CombatEvent>.Ins();
        EventCenter<DataUpdateEventType>.Ins();
        DontDestroyOnLoad(this);
    }

    /// <summary>
    /// Queued events are delivered center by center in this fixed order. A queued AllEvent event is
    /// therefore handled before a CombatEvent event that was queued earlier.
    /// </summary>
    public void Update()
    {
        AllEvent.Update();
        NetEvent.Update();
        GameEvent.Update();
        SysEvent.Update();
        ProtocolEvent.Update();
        CombatEvent.Update();
        DataUpdateEvent.Update();
    }
}
