/*
 * Represents one entry in a benefit-activity list: it stores an item ID and a title type that
 * Awake resets to 1, shows or hides a red-point marker, and on selection passes its GameObject to
 * an assigned logic owner, preferring m_ActivetyLogic over m_ActivityLogic.
 */
using UnityEngine;
public class BenefitActivityItem : MonoBehaviour
{
	private int m_ActivityItemID;
	private int m_NewActivityTitleType ;
	public GameObject redPoint;
	public BenefitActivityLogic1 m_ActivetyLogic;
	public BenefitActivityLogic m_ActivityLogic;

	#region property
	public int ActivetyItemID
	{
		get
		{
			return m_ActivityItemID;
		}
		set
		{
			m_ActivityItemID = value;
		}
	}

	public int NewActivityTitleType
	{
		get
		{
			return m_NewActivityTitleType;
		}
		set
		{
			m_NewActivityTitleType = value;
		}
	}
	#endregion


	// Use this for initialization
	public void Start()
	{
		
	}

	void Awake ()
	{
		m_NewActivityTitleType = 1;
		// redPoint must be assigned before Awake runs; the marker starts hidden until
		// setShowRedPointState shows it.
		redPoint.SetActive (false );
	}
	
	// Update is called once per frame
	void Update ()
	{

	}

	//显示红点
	public void setShowRedPointState(bool isShow)
	{
		redPoint.SetActive (isShow );
	}
	
	// Tells the owning activity logic that this item was selected.
	void OnSelect (bool bSelect)
	{
		if (m_ActivetyLogic != null)
		{
			// Skips reselecting an object that the logic already reports as its left selection.
			if (m_ActivetyLogic.GetSelectedItemLeft()==gameObject )
			{
				return ;
			}
			if (bSelect && m_ActivetyLogic != null)
			{
				m_ActivetyLogic.SelectItemObject (gameObject);
			}
		}
		else if (m_ActivityLogic != null)
		{
			if (bSelect && m_ActivityLogic != null)
			{
				m_ActivityLogic.SelectItemObject (gameObject);
			}
		}
		
	}


	void OnDestroy(){
	}
}
