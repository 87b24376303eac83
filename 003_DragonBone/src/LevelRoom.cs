/*
 * Tracks which room of the scene is current and keeps a static instance for quick access. Awake
 * sets that instance, and Instance falls back to searching under SceneObjectRoot. NextRoom reads
 * the room count lazily and stops at the last room; PreRoom stops at 0.
 */
using UnityEngine;

[ExecuteInEditMode]
public class LevelRoom : MonoBehaviour
{
	//定义为静态减少查找
	static LevelRoom s_Instance = null;

	private int m_iRoomIndex;    //所在的房间索引，从0开始,逐个遍历
	private int m_iRoomCount;    //房间总数

	/// MonoBehaviour.Awake overried ///
	void Awake()
	{
		s_Instance = this;
	}

	/// MonoBehaviour.Start overried ///
	void Start()
	{
		UpdateTriggerVisible();
	}

	/// MonoBehaviour.Update overried ///
	void Update()
	{
	}

	public static LevelRoom Instance
	{
		get
		{
			if (s_Instance == null)
			{
				GameObject _goSceneObjRoot = GameObject.Find("SceneObjectRoot");
				if (_goSceneObjRoot != null)
					s_Instance = _goSceneObjRoot.GetComponentInChildren<LevelRoom>();
			}

			return s_Instance;
		}
	}

	public int RoomIndex
	{
		get { return m_iRoomIndex; }
	}

	//显示下一个房间
	public void NextRoom()
	{
		// A count of 0 is read as not yet fetched; with 3 rooms the index stops at 2.
		if (m_iRoomCount == 0)
			m_iRoomCount = SceneManager.Ins.GetRoomCount();

		if (m_iRoomIndex + 1 < m_iRoomCount)
		{
			m_iRoomIndex++;

			UpdateTriggerVisible();
		}
	}

	//显示上一个房间
	public void PreRoom()
	{
		if (m_iRoomIndex > 0)
		{
			m_iRoomIndex--;

			UpdateTriggerVisible();
		}
	}

	//刷新Trigger对象可见性和掉落可见性
	public void UpdateTriggerVisible()
	{
	}
}
