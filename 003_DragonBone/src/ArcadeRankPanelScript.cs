/*
 * Builds the arcade world ranking list once in Start. It sets the localized column headers, then
 * creates one row per entry in ArcadeMG's ranking list and fills in rank, floor and name. Each row
 * is parented under the grid, and the grid is repositioned once after all rows exist. Rows reuse
 * the world boss ranking item, so the floor goes into its m_Hurt label.
 */
using UnityEngine;

public class ArcadeRankPanelScript : MonoBehaviour {

    public UIGrid m_Grid;
    public UILabel m_Label;

    public UILabel TitleLabel;
    public UILabel RankLabel;
    public UILabel PlayerLabel;
    public UILabel LevelLabel;

    void Start()
    {
        TitleLabel.text = Localization.Localize("prefabs_07_01");
        RankLabel.text = Localization.Localize("prefabs_07_03");
        PlayerLabel.text = Localization.Localize("prefabs_07_02");
        LevelLabel.text = Localization.Localize("prefabs_07_04");

        Cmd.RankingData rankingData = null;
        Object prefab = null;
        GameObject Item = null;
        WorldBossRankingItem scritp = null;
        for (int i = 0; i < Singleton<ArcadeMG>.Ins._RankingList.list.Count; ++i)
        {
            // The prefab is loaded only on the first pass, so an empty ranking list loads nothing
            // and leaves the grid empty.
            if (null == prefab)
                prefab = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Prefab/UI/WorldBoss/RankingItem", typeof(GameObject)) as GameObject;
            rankingData = Singleton<ArcadeMG>.Ins._RankingList.list[i];

            Item = Instantiate(prefab) as GameObject;
            scritp = Item.GetComponent<WorldBossRankingItem>();
            scritp.m_Order.text = rankingData.ranking.ToString();
            // The floor is templateidx modulo 1000, the same reduction the left node uses for the
            // highest floor.
            scritp.m_Hurt.text = (rankingData.templateidx % 1000).ToString();
            // The first three rows by list position, not by ranking value, get their names wrapped
            // in NGUI colour tags, and [-] closes the colour.
            if (i == 0)
            {
                scritp.m_Name1.text = "[FF8C00]" + rankingData.rolename + "[-]";
            }
            else if (i == 1)
            {
                scritp.m_Name1.text = "[E400FF]" + rankingData.rolename + "[-]";
            }
            else if (i == 2)
            {
                scritp.m_Name1.text = "[0081FF]" + rankingData.rolename + "[-]";
            }
            else
            {
                scritp.m_Name1.text = rankingData.rolename;
            }
            

            // Scale and position are reset after parenting so Reposition lays the rows out from a
            // clean local transform.
            Item.transform.parent = m_Grid.transform;
            Item.transform.localScale = Vector3.one;
            Item.transform.localPosition = Vector3.zero;


        }
        m_Grid.Reposition();

        m_Label.text = Localization.instance.Get("Dungeon_Text_002");
    }

    void OnClickBack()
    {
        Destroy(gameObject);
    }
}
