/*
 * Keeps a registry from GameEventType to the EventLogic objects listening for it, and builds those
 * objects by reflection. Init adds this singleton to EventMG.GameEvent, and Release removes it.
 * Both factory methods turn an event type into the class name <type>LogicFactory, create that
 * factory, invoke its public Create and attach a condition. A logic gets events only after
 * Register files it under its _InterestingEvent. HandleEvent then updates every logic filed under
 * the incoming type and removes the ones marked for deletion.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Reflection;

public class GameEventMG : Singleton<GameEventMG>,IEventObject<GameEventType>{

	/// <summary>
	/// A type's list is created on its first Register and is kept, even when empty, after DelEvent.
	/// </summary>
	public Dictionary<GameEventType,List<EventLogic>> m_EventLogics;
		
	public GameEventMG()
	{
		m_EventLogics = new Dictionary<GameEventType, List<EventLogic>>();

	}

	public void Init()
	{

		EventMG.GameEvent.AddObj(GameEventMG.Ins);

	}

	public void Release()
	{
		EventMG.GameEvent.DelObj(GameEventMG.Ins);
	}

    public EventLogic GetEventLogic(int _EventID)
    {
		EventLogic newLogic = null;

		// EventMode cast to GameEventType names the factory; for example, KilledMonster becomes
		// KilledMonsterLogicFactory.
		GameEventConfig conf = Singleton<ConfigMG>.Ins.m_GameEventTable.GetConfigByKey(_EventID);
		string typeName = ((GameEventType)conf.EventMode).ToString() 
							+ "LogicFactory";
		// A bare type name is searched only in the executing assembly and the core library, so
		// factories must live in this assembly without a namespace. A miss logs the name and
		// returns null.
		Type type = Type.GetType(typeName);
		if(type == null)
		{
			DebugEx.Error("Can't Find Type " + type);
			DebugEx.Error("Can't Find _TypeName " + typeName);
			return null;
		}
		object obj = Activator.CreateInstance(type);
		BindingFlags mflag = BindingFlags.Instance 
			| BindingFlags.Public 
			| BindingFlags.InvokeMethod;
		try
		{
			newLogic = (EventLogic)type.InvokeMember("Create"
			                                         , mflag
			                                         , null
			                                         , obj
			                                         , null);
		}
		catch(Exception e)
		{
			DebugEx.Error("{0} Failed Call Create Func,error is {1}",type,e.Message);
		}
        
		// The condition is set after Create, so logic constructors cannot read it.
		newLogic._Condition = conf;

		return newLogic;
    }

	public EventLogic GetEventLogicByType(int _eventType
		,int AdditionalID
		,int ConditionData)
	{
		EventLogic newLogic = null;
		
		// Uses an in-memory config with ID 0 instead of a table row, filled only with the given
		// AdditionalID and ConditionData.
		GameEventConfig conf = new GameEventConfig();
		conf.ID = 0;
		conf.AdditionalID = AdditionalID;
		conf.ConditionData = ConditionData;
		string typeName = ((GameEventType)_eventType).ToString() 
							+ "LogicFactory";

		Type type = Type.GetType(typeName);
		if(type == null)
		{
			DebugEx.Error("Can't Find Type " + type);
			DebugEx.Error("Can't Find _TypeName " + typeName);
			return null;
		}
		object obj = Activator.CreateInstance(type);
		BindingFlags mflag = BindingFlags.Instance 
			| BindingFlags.Public 
				| BindingFlags.InvokeMethod;
		try
		{
			newLogic = (EventLogic)type.InvokeMember("Create"
			                                         , mflag
			                                         , null
			                                         , obj
			                                         , null);
		}
		catch(Exception e)
		{
			DebugEx.Error("{0} Failed Call Create Func,error is {1}",type,e.Message);
		}
		
		newLogic._Condition = conf;
		
		return newLogic;
	}
	
	/// <summary>
	/// There is no duplicate check, so the same logic registered twice is updated twice per event.
	/// </summary>
	public void Register(EventLogic _Logic)
	{
		GameEventType type = _Logic._InterestingEvent;
		
		if(m_EventLogics.ContainsKey(type))
		{
			m_EventLogics[type].Add(_Logic);
		}
		else
		{
			List<EventLogic> list = new List<EventLogic>();
			list.Add(_Logic);
			m_EventLogics.Add(type,list);
		}
	}
	
	public void DelEvent(EventLogic _Logic)
	{
		GameEventType type = _Logic._InterestingEvent;
		if(m_EventLogics.ContainsKey(type)
			&& m_EventLogics[type].Contains(_Logic))
		{
			m_EventLogics[type].Remove(_Logic);
		}
	}
	
	public void HandleEvent(GameEventType _Type,object _Data)
	{
		if(!m_EventLogics.ContainsKey(_Type))
		{
			return;
		}
		// Updates a snapshot from the last index down, so removing index i from the live list does
		// not shift entries not yet visited.
		List<EventLogic> list = new List<EventLogic>(m_EventLogics[_Type]);
		for (int i = list.Count - 1; i >= 0; i--) {
			list[i].Update(_Data);
			if(list[i]._DeleteMark)
			{
				m_EventLogics[_Type].RemoveAt(i);
			}
		}
	}
}
