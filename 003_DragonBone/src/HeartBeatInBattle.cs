/*
 * Calls PreventCheat.SendInfo periodically during battle, every HearBeatIntervalInBattle seconds
 * as read from the settings table. Create keeps a single instance on an object named "HeartBeat
 * MG", and Release destroys it.
 */
using UnityEngine;

public class HeartBeatInBattle : MonoBehaviour 
{
	private float m_fInterval;
	private float m_fCondition;




	static HeartBeatInBattle m_Ins = null;
	/// <summary>
	/// Reuses the cached component, then the component on an existing "HeartBeat MG" object, and
	/// creates the object only if neither exists.
	/// </summary>
	public static HeartBeatInBattle Create()
	{
		if (null != m_Ins)
			return m_Ins;
		
		GameObject gObj = GameObject.Find("HeartBeat MG");
		if( null == gObj )
		{
			gObj = new GameObject("HeartBeat MG");
			m_Ins = gObj.AddComponent<HeartBeatInBattle>();
		}
		else
			m_Ins = gObj.GetComponent<HeartBeatInBattle>();
		
		return m_Ins;
	}

	public static void Release()
	{
		if (null != m_Ins)
		{
			Destroy( m_Ins.gameObject );
			m_Ins = null;
		}
	}

	void Start()
	{
		m_fInterval = 0.0f;

		m_fCondition = System.Convert.ToSingle(Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("HearBeatIntervalInBattle").Value);
	}
	
	void Update()
	{
		m_fInterval += Time.deltaTime;
		if( m_fInterval >= m_fCondition )
		{
			// 通讯
			m_fInterval = 0.0f;
			Singleton<PreventCheat>.Ins.SendInfo();
		}
	}
}
