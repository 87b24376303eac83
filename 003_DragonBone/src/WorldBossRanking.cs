/*
 * Builds the world boss damage ranking once, in Start. For each entry in the shared ranking list
 * it instantiates a row prefab and fills in the order, damage and name, tinting the top three
 * names. It then lays out all rows in the grid.
 */
using UnityEngine;

/// <summary>  
/// Function:世界BOSS排行榜界面         
/// </summary> 
public class WorldBossRanking : MonoBehaviour {
	
	public UIGrid m_Grid;
	public UILabel m_Label;
    public UILabel TitleLabel;
    public UILabel RankLabel;
    public UILabel PlayerLabel;
    public UILabel DamageLabel;
    public UILabel NoticeLabel;
	
	// Use this for initialization
	void Start () {
        TitleLabel.text = Localization.Localize("prefabs_99_01");
        RankLabel.text = Localization.Localize("prefabs_99_03");
        PlayerLabel.text = Localization.Localize("prefabs_99_02");
        DamageLabel.text = Localization.Localize("prefabs_99_04");
        NoticeLabel.text = Localization.Localize("prefabs_99_05");

        Cmd.BossRole bossrole = null;
		Object rankingItemObject = null;
		GameObject rankingItemClone = null; 
		WorldBossRankingItem rankingItem = null;
        for (int i = 0; i < Singleton<DataCenter>.Ins.m_WorldBossData.m_BossRoleList.list.Count; ++i)
		{
			if (null == rankingItemObject)
			{
				// The prefab is loaded only when the list has at least one entry, and that single
				// load is reused for every row.
				rankingItemObject = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Prefab/UI/WorldBoss/RankingItem");
			}
			
            bossrole = (Cmd.BossRole)Singleton<DataCenter>.Ins.m_WorldBossData.m_BossRoleList.list[i];
            rankingItemClone = Instantiate(rankingItemObject) as GameObject;
			rankingItem = rankingItemClone.GetComponent<WorldBossRankingItem>();
			
			rankingItem.m_Order.text = bossrole.index.ToString();
			rankingItem.m_Hurt.text  = bossrole.totaldamage.ToString();
			// The tint depends on list position i, not on bossrole.index. The bracketed hex codes
			// are NGUI color tags, and "[-]" ends the color.
			if (i == 0)
			{
				rankingItem.m_Name1.text =  "[FF8C00]" + bossrole.rolename + "[-]";
			}
			else if (i == 1)
			{
				rankingItem.m_Name1.text =  "[E400FF]" + bossrole.rolename + "[-]";	
			}
			else if (i == 2)
			{
				rankingItem.m_Name1.text =  "[0081FF]" + bossrole.rolename + "[-]";	
			}
			else
			{
				rankingItem.m_Name1.text = bossrole.rolename;
			}
			
			// After parenting, the scale and position are reset so each row fits the grid before
			// it is arranged.
			rankingItem.transform.parent = m_Grid.transform;
			rankingItem.transform.localScale = Vector3.one;
			rankingItem.transform.localPosition = Vector3.zero;
		}
		
		// Called after all rows are added so the grid arranges them all in one pass.
		m_Grid.Reposition();
		
		m_Label.text = Localization.instance.Get("TheWorldBOSS_text_005");
	}
	
	void OnClickBack()
	{
		Destroy(gameObject);
	}
}
