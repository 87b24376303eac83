/*
 * Stores a level trigger's settings as public fields on an object that must carry a MeshFilter and
 * a MeshRenderer, and it also runs in edit mode. Its Unity callbacks have empty bodies, so the
 * component does no work of its own each frame.
 */
using UnityEngine;
using System.Collections.Generic;

[RequireComponent(typeof(MeshFilter))]
[RequireComponent(typeof(MeshRenderer))]
[ExecuteInEditMode]
public class LevelAreaTrigger : MonoBehaviour
{
    ///////////////////////////////////////////////////////////////////////////////////////////
    // For Triggers / copy from level placer
    ///////////////////////////////////////////////////////////////////////////////////////////

    public ELevelTriggerType m_TriggerType = ELevelTriggerType.ETT_NONE;
    public ELevelTriggerActiveMode m_ActiveMode = ELevelTriggerActiveMode.ETAM_IMMEDIATE;
    public int m_iTimeDelay = 0;
    public int m_iMonsterID = 0;
    public int m_iMonsterID1 = 0;
    public int m_iMonsterID2 = 0;
    public int m_iMonsterID3 = 0;
	public int m_iMonsterID4 = 0;
    public int m_iInterval = 0;
    public int m_iParameter = 0;
    public int m_iParameter1 = 0;
    public int m_iCountdownTimeInSec = 0;
	public bool m_iDisableCountdownOnDie = false;
	public Color m_MeshColor = Color.white;
    public int m_iTeam = 2;                                 //! 1-Hero Team, or 2-Enemy Team, 默认是第二阵营
    public string m_stringName = string.Empty;
    public string m_stringName1 = string.Empty;

    /// <summary>
    /// Trigger events and their string parameters are kept in two separate lists.
    /// </summary>
    public List<ETriggerEventType> m_TriggerEvents = new List<ETriggerEventType>();
    public List<string> m_TriggerEventParameters = new List<string>();

    /// <summary>
    /// Stays -1 until a room index is assigned through RoomIndex or the field.
    /// </summary>
    public int m_iRoomIndex = -1;
    public int RoomIndex
    {
        get { return m_iRoomIndex; }
        set { m_iRoomIndex = value; }
    }

    ////////////////////////////////////////////////////////////////////// end copy ///////////////////////////////////////////////////////////////////////////////////

    // Use this for initialization
    void Awake()
    {
    }

    // Use this for initialization
    void Start()
    {

    }

    void OnEnable()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

}
