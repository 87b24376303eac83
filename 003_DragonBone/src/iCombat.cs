/*
 * Defines base classes for combat objects that communicate through CombatSystem events. An
 * instance can receive events through an overridable hook, broadcast them to everyone, a target id
 * or a GameObject, and run a completion callback at most once per set. The manager subclass adds
 * lookup by scene object name, plus initialize, create and destroy hooks whose base versions
 * return defaults or do nothing.
 */
using UnityEngine;

/// <summary>
/// 战斗实例
/// </summary>
public class iCombatInstance : MonoBehaviour {

	public int uid
	{
		get;set;
	}

	public delEventFinished OnEventFinished;

	/// <summary>
	/// 接收消息
	/// </summary>
	public virtual void OnRecvEvent(CombatEvent _Event,iCombatInstance _Object,object _FirstArgs)
	{
	}
	/// <summary>
	/// 发送消息
	/// </summary>
	public virtual void SendEvent(CombatEvent eventName, object data)
	{
		// 设置默认对象为公共节点
		CombatSystem.Ins.BroadcastEvent( eventName, (GameObject)null, data );
	}
	
	public virtual void SendEvent(CombatEvent eventName, int targetid,object data)
	{
		CombatSystem.Ins.BroadcastEvent( eventName, targetid, data );
	}

	public virtual void SendEvent(CombatEvent eventName, GameObject targetGo,object data)
	{
		CombatSystem.Ins.BroadcastEvent( eventName, targetGo, data );
	}

	public virtual void setCallBack( object callback )
	{
		// The argument's second element must be a delEventFinished. A null argument leaves the
		// previous callback in place.
		if( callback != null )
			this.OnEventFinished = ( delEventFinished )EventData.Second( callback );
	}

	// 触发回调
	public virtual void triggerRecall()
	{
		// 音效的回调是自动播放，故需要原子化事件，防止播放过程中对象的销毁导致回调错误
		delEventFinished callback = OnEventFinished;

		// Clearing the field before invoking means a callback runs once, even if it triggers
		// again. A new callback set during the call is kept.
		if( OnEventFinished != null )
		{
			OnEventFinished = null;
			callback();
		}
	}
}
public class iCombatMG : iCombatInstance {



	public static iCombatMG getFromScene( string name )
	{
		GameObject go = GameObject.Find( name );

		// GameObject.Find returns null when no active object has this name, and this line then
		// throws.
		return go.GetComponent<iCombatMG>();
	}

	/// <summary>
	/// 初始化
	/// </summary>
	public virtual bool Initialize( object data = null ){ return true; }


	/// <summary>
	/// 新建实例
	/// </summary>
	public virtual iCombatInstance CreateInstance( object data = null )
	{
		return null;
	}

	/// <summary>
	/// 移除实例
	/// </summary>
	public virtual void DestroyInstance( iCombatInstance go )
	{
	}
}
