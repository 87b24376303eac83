/*
 * Fills the coliseum ranking window. After localizing the headers, it builds one ranking row per
 * entry of DataCenter's arena rank list, showing rank, victories and role name, then lays the rows
 * out in the grid.
 */
using UnityEngine;
using Cmd;

public class ColisuemRankPanelLogic : MonoBehaviour
{
	public UILabel TitleLabel;
	public UILabel PlayerLabel;
	public UILabel RankLabel;
	public UILabel WinLabel;

	public UIGrid m_Grid;
	public UILabel m_Label;
	// Use this for initialization
	void Start ()
	{
		TitleLabel.text = Localization.Localize("prefabs_35_01");
		PlayerLabel.text = Localization.Localize("prefabs_35_02");
		RankLabel.text = Localization.Localize("prefabs_35_03");
		WinLabel.text = Localization.Localize("prefabs_35_04");

		ArenaRank_Data list = null;
		Object item = null;
		GameObject clone = null;
		WorldBossRankingItem rank = null;
		for (int i = 0; (i < Singleton<DataCenter>.Ins.m_ColiseumData.m_ArenaRank_List.list.Count); i ++)
		{
			// The row prefab is loaded once, on the first entry; an empty list loads nothing.
			if (null == item)
			{
				item = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Prefab/UI/WorldBoss/RankingItem", typeof(GameObject)) as GameObject;
			}
			list = Singleton<DataCenter>.Ins.m_ColiseumData.m_ArenaRank_List.list[i];
			clone = Instantiate(item) as GameObject;
			rank = clone.GetComponent<WorldBossRankingItem>();
			rank.m_Order.text = list.rank.ToString();
			rank.m_Hurt.text = list.victory.ToString();
			// The first three rows by list position get NGUI color tags around the name; later
			// rows show it plain.
			if (i==0)
			{
				rank.m_Name1.text = "[FF8C00]" + list.rolename + "[-]";
			}
			else if (i==1)
			{
				rank.m_Name1.text = "[E400FF]" + list.rolename + "[-]";
			}
			else if (i==2)
			{
				rank.m_Name1.text = "[0081FF]" + list.rolename + "[-]";
			}
			else
			{
				rank.m_Name1.text = list.rolename;
			}
			// Parent each row to the grid and reset its scale and position so Reposition can place
			// it.
			rank.transform.parent = m_Grid.transform;
			rank.transform.localScale = Vector3.one;
			rank.transform.localPosition = Vector3.zero;
		}
		m_Grid.Reposition();
		m_Label.text = Localization.instance.Get("Dungeon_Text_002");
	
	}

	void OnClickBack()
	{
		Destroy(gameObject);
	}
}
