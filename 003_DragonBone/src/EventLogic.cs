using System;

/// <summary>
/// Base of the game event condition trackers (quests, achievements, unlocks, guides, activities).
/// GameEventMG builds one through its factory and binds _Condition; Accept starts it.
/// </summary>
public class EventLogic
{
	public int m_Achieve;
	public GameEventType _InterestingEvent;
	public GameEventConfig _Condition;
	public object m_CallbackData;
	public CallbackDelegate m_UpdateCallback;
	public CallbackDelegate m_AchieveCallback;
	public bool _DeleteMark;

	public EventLogic()
	{
	}

	/// <summary>
	/// Starts tracking from _Achieve. The update callback gets EventData(_CallbackData, progress),
	/// the achieve callback gets _CallbackData once the progress reaches the condition.
	/// </summary>
	public void Accept(int _Achieve, object _CallbackData, CallbackDelegate _UpdateCallback, CallbackDelegate _AchieveCallback, bool _Register)
	{
		m_Achieve = _Achieve;
		m_CallbackData = _CallbackData;
		m_UpdateCallback = _UpdateCallback;
		m_AchieveCallback = _AchieveCallback;
		_DeleteMark = false;

		InterestingEvent();
		Init();
		Achieve();

		if (_Register && !_DeleteMark)
		{
			Singleton<GameEventMG>.Ins.Register(this);
		}
	}

	// The watched event defaults to the one the tracker is named after (XxxLogic watches Xxx).
	protected virtual void InterestingEvent()
	{
		string name = GetType().Name;
		name = name.Substring(0, name.Length - "Logic".Length);
		_InterestingEvent = (GameEventType)Enum.Parse(typeof(GameEventType), name);
	}

	protected virtual void Init()
	{
	}

	// By default every event counts one.
	public virtual void Update(object _Data)
	{
		UpdateWithAchieveAddOneFunc();
	}

	protected void UpdateWithInitAchieveFunc()
	{
		Init();
		OnUpdate();
		Achieve();
	}

	protected void UpdateWithAchieveAddOneFunc()
	{
		++m_Achieve;
		OnUpdate();
		Achieve();
	}

	private void OnUpdate()
	{
		if (m_UpdateCallback != null)
		{
			m_UpdateCallback(new EventData(m_CallbackData, m_Achieve));
		}
	}

	public void Achieve()
	{
		if (_DeleteMark || m_Achieve < _Condition.ConditionData)
		{
			return;
		}
		_DeleteMark = true;
		if (m_AchieveCallback != null)
		{
			m_AchieveCallback(m_CallbackData);
		}
	}
}
