/*
 * Holds the order, name and damage labels of one ranking row.
 */
using UnityEngine;

/// <summary>  
/// Function:世界BOSS排行子项        
/// </summary> 
public class WorldBossRankingItem : MonoBehaviour {
	public UILabel m_Hurt;
	public UILabel m_Name1;
	public UILabel m_Order;
}
