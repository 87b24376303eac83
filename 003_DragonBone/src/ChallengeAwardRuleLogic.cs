/*
 * Shows the arena reward rules. Awake subscribes OnInitItem to the arena-rule load event and fills
 * the fixed header labels, and Start hooks up the back button and asks the main server for the
 * rules. When the event fires, OnInitItem reads six required scores from the shared challenge
 * data. It then adds one row per arena config entry under GridLayer, giving the localized group
 * name, its required score, and the daily and weekly reward items with their icons. The grid is
 * laid out shortly afterwards, and the back button destroys the panel.
 */
using UnityEngine;
using System.Collections.Generic;

public class ChallengeAwardRuleLogic : MonoBehaviour {

    public GameObject BackBtn;
    public GameObject GridLayer;

    public UILabel GroupScoreLabel;
    public UILabel GroupLabel;
    public UILabel NeedScoreLabel;

    private int[] NeedScores;

    private GameObject ChallengeAwardRuleItemPrefab;
	void Awake()
    {
        //中文加载
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.Load_ArenRule, OnInitItem);
        LabelTextInit();
	}

	void OnDestroy()
	{
        // Unsubscribing here stops the load event from calling OnInitItem on a destroyed panel.
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Load_ArenRule, OnInitItem);
		
	}
	void Start () {
        UIEventListener.Get(BackBtn).onClick = OnBackBtnClick;
        // The reply is handled through the Load_ArenRule event that Awake subscribed to, not
        // through a return value.
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(Net.NetProtocol.CP_LOAD_ARENARULE, null);
	}

    void LabelTextInit()
    {
        GroupScoreLabel.text = Localization.instance.Get("prefabs_15_03");
        GroupLabel.text = Localization.instance.Get("prefabs_15_02");
        NeedScoreLabel.text = Localization.instance.Get("prefabs_15_01");
    }

    void OnInitItem()
    {
        int count = Singleton<ConfigMG>.Ins.m_ArenaTable.GetConfig().Count;
        // The array is sized from the config count, but only indices 0 to 5 are filled. So the
        // table needs at least six entries, and any entries past the sixth show a score of 0.
        NeedScores = new int[count];

        NeedScores[0] = Singleton<DataCenter>.Ins.m_ChallengeData.m_ArenaRule.s0;
        NeedScores[1] = Singleton<DataCenter>.Ins.m_ChallengeData.m_ArenaRule.s1;
        NeedScores[2] = Singleton<DataCenter>.Ins.m_ChallengeData.m_ArenaRule.s2;
        NeedScores[3] = Singleton<DataCenter>.Ins.m_ChallengeData.m_ArenaRule.s3;
        NeedScores[4] = Singleton<DataCenter>.Ins.m_ChallengeData.m_ArenaRule.s4;
        NeedScores[5] = Singleton<DataCenter>.Ins.m_ChallengeData.m_ArenaRule.s5;

        int i = 0;
        ChallengeAwardRuleItemPrefab = Singleton<InputOutputMG>.Ins.LoadResource("Prefab/UI/Challenge/ChallengeAwardRuleItem");

        // i follows the order in which the config dictionary is enumerated. The score shown in
        // each row depends on that order lining up with s0 to s5.
        foreach (KeyValuePair<int, ArenaConfig> item in Singleton<ConfigMG>.Ins.m_ArenaTable.GetConfig())
        {
            GameObject item_go = NGUITools.AddChild(GridLayer, ChallengeAwardRuleItemPrefab, true);
            item_go.transform.FindChild("Group").GetComponent<UILabel>().text = Localization.instance.Get(item.Value.NameKey);
            item_go.transform.FindChild("Score").GetComponent<UILabel>().text = NeedScores[i].ToString();

            //每日签到
            ItemConfig itemconfig = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(item.Value.EverydayItemID);
            ChallengeAwardRuleItemSlot dayitem = item_go.transform.FindChild("DayItemSlot").GetComponent<ChallengeAwardRuleItemSlot>();
            dayitem.SetSignAwardItem(itemconfig);

            // The reward label combines the item name and its count, for example "name*3".
            item_go.transform.Find("DayItemSlot/DayAwardLaber").GetComponent<UILabel>().text = Localization.instance.Get(itemconfig.NameKey) + "*" + item.Value.EverydayRewards.ToString();
            UITexture icon = item_go.transform.Find("DayItemSlot/node/DayItemTexture").GetComponent<UITexture>();
            TexTexture tex = Singleton<TextureAtlasMG>.Ins.getTextureByName(itemconfig.IconName, itemconfig.IconAtlas, null);
            
            // If the icon texture is not found, the UITexture is left as it is.
            if (tex != null)
            {
                tex.setUITexture(icon);
                icon.transform.localScale = new Vector3(45, 45, 1);
            }

            //每周签到
            itemconfig = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(item.Value.WeeklyItemID);
            ChallengeAwardRuleItemSlot weekitem = item_go.transform.FindChild("WeekItemSlot").GetComponent<ChallengeAwardRuleItemSlot>();
            weekitem.SetSignAwardItem(itemconfig);

            item_go.transform.FindChild("WeekItemSlot/WeekAwardLaber").GetComponent<UILabel>().text = Localization.instance.Get(itemconfig.NameKey) + "*" + item.Value.WeeklyAward.ToString();
            icon = item_go.transform.FindChild("WeekItemSlot/node/WeekItemTexture").GetComponent<UITexture>();
            tex = Singleton<TextureAtlasMG>.Ins.getTextureByName(itemconfig.IconName, itemconfig.IconAtlas, null);
            if (tex != null)
            {
                tex.setUITexture(icon);
            }
            icon.transform.localScale = new Vector3(45, 45, 1);
            

            i++;
        }

        // Invoke calls the method by its string name, so renaming RefreshGrid breaks the call. It
        // also runs Reposition after the rows just added are in the grid.
        Invoke("RefreshGrid", 0.02f);

    }

    private void RefreshGrid()
    {
        GridLayer.GetComponent<UIGrid>().Reposition();
    }


    private void OnBackBtnClick(GameObject obj)
    {
        // Destroying the panel's GameObject triggers OnDestroy, which removes the event listener.
        Destroy(gameObject);
    }


	// Update is called once per frame
	void Update () {
	
	}
}
