using UnityEngine;

public class TransferRoleSelectItem : MonoBehaviour 
{
	
	public TransferRoleSelectLogic m_TransferRoleSelect;
	
	// Use this for initialization
	void Start () 
	{
		
	}
	
	/// <summary>
	/// NGUI sends OnSelect on focus change; only gaining focus selects this item.
	/// </summary>
	void OnSelect(bool bSelect)
	{
		if (bSelect)
		{
			m_TransferRoleSelect.SelectItemObject(gameObject);
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
