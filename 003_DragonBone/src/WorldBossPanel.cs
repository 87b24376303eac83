/*
 * Runs the world boss screen. Start sets the fixed localized labels and hides the challenge
 * counter. Update reads the shared DataCenter boss data every frame to show the schedule and the
 * attempt counter. The click handlers query the ranking, close the panel, or check the challenge
 * conditions. A challenge needs the current time to be inside the boss window and the attempt
 * count to be under the VIP-based limit; only then does it open the team editor, whose callback
 * requests entry to the fight.
 */
using UnityEngine;

/// <summary>  
/// Function:世界BOSS界面        
/// </summary> 
public class WorldBossPanel : MonoBehaviour {
	
	
	
	public UILabel m_LabelGain;
	public UILabel m_LabelDescribe1;
	public UILabel m_LabelDescribe2;
	public UILabel m_LabelDescribe3;
	public UILabel m_LabelChallenge;
    public UILabel TitleLabel;
    public UILabel ChallengeBtnLabel;
    public UILabel RankingBtnLabel;
	
	// Use this for initialization
	void Start () {
		m_LabelGain.text = Localization.instance.Get("TheWorldBOSS_text_001");
		m_LabelDescribe2.text = Localization.instance.Get("TheWorldBOSS_text_003");
		m_LabelDescribe3.text = Localization.instance.Get("TheWorldBOSS_text_004");
        // The counter stays hidden until Update finds the current time inside the boss window.
        m_LabelChallenge.gameObject.SetActive(false);
        TitleLabel.text = Localization.Localize("prefabs_98_03");
        ChallengeBtnLabel.text = Localization.Localize("prefabs_98_02");
        RankingBtnLabel.text = Localization.Localize("prefabs_98_01");
	}
	
	void OnClickRanking()
	{
		Singleton<WorldBossMG>.Ins.QueryRanking();
	}
	
	void OnClickChallenge()
	{
        // The boss info comes from the shared data store and may still be null, so the null check
        // below comes before any field is read.
        Cmd.WorldBossInfo bossinfo = (Cmd.WorldBossInfo)Singleton<DataCenter>.Ins.m_WorldBossData.m_WorldBossInfo;
        int curtime = TimeMG.Instance().getCurrentTime();
        // Both window bounds are inclusive: with starttime 1000 and endtime 2000, curtime 2000
        // proceeds, while 999 or 2001 shows the alert and returns.
        if ( null==bossinfo 
			|| curtime < bossinfo.starttime
            || curtime > bossinfo.endtime)
		{
			BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert( ProvisoAlertType.kProvisoNoneAlert,
                                                         GameAlertType.kPopNormal,
                                                         MsgAlertType.kMsgSecondAlert,
                                                         new CombatEventData(210100107),
                                                         null, null );
			return;
		}
        Cmd.WorldBossRole bossrole = (Cmd.WorldBossRole)Singleton<DataCenter>.Ins.m_WorldBossData.m_WorldBossRole;
        // Attempts used are compared with the VIP-dependent daily limit: with a limit of 3, a
        // count of 3 blocks the challenge and 2 lets it through.
        if (bossrole.count >= Singleton<GlobalMG>.Ins.m_VIPController.GetVIPData(VIPDataType.WorldBoosTimes))
		{
			BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert( ProvisoAlertType.kProvisoNoneAlert,
                                                         GameAlertType.kPopNormal,
                                                         MsgAlertType.kMsgSecondAlert,
                                                         new CombatEventData(210000122),
                                                         null, null );
			return;
		}
		
		GameObject dlg = UiFactory.Ins.ShowModalUI( UiPrefabName.EditRoleQueuePanel, false, UIEffectType.None );
		EditRoleQueue editRoleQueue = dlg.GetComponent<EditRoleQueue>();
		// The enter request is sent only when the team editor invokes this callback, not when the
		// editor opens.
		editRoleQueue.mCallback = delegate()
		{
			Singleton<WorldBossMG>.Ins.QueryEnterWorldBoss();
        };
	}
	
	void OnClickBack()
	{
		Destroy(gameObject);
	}
	
	// Update is called once per frame
	void Update () {
        Cmd.WorldBossInfo bossinfo = (Cmd.WorldBossInfo)Singleton<DataCenter>.Ins.m_WorldBossData.m_WorldBossInfo;
        if (null == bossinfo)
        {
            m_LabelChallenge.gameObject.SetActive(false);
            return;
        }
        // The schedule text is built only while the label is empty, so it is formatted once, on
        // the first frame that has boss info, and kept after that.
        if (m_LabelDescribe1.text == string.Empty)
        {
            string starttime = UnityUtility.GetSerTimeToLocalTimeString(bossinfo.starttime);
            string endtime = UnityUtility.GetSerTimeToLocalTimeString(bossinfo.endtime);
            m_LabelDescribe1.text = string.Format(Localization.instance.Get("TheWorldBOSS_text_002"), starttime, endtime);
        }
        int curtime = TimeMG.Instance().getCurrentTime();
        Cmd.WorldBossRole bossrole = (Cmd.WorldBossRole)Singleton<DataCenter>.Ins.m_WorldBossData.m_WorldBossRole;
        // This uses the same inclusive window as OnClickChallenge, so the counter is visible
        // exactly when a challenge passes the time check.
        if (curtime >= bossinfo.starttime && curtime <= bossinfo.endtime)
		{
            m_LabelChallenge.gameObject.SetActive(true);
            // Shows used attempts over the limit, for example "2/5".
            m_LabelChallenge.text = bossrole.count.ToString() + "/" + Singleton<GlobalMG>.Ins.m_VIPController.GetVIPData(VIPDataType.WorldBoosTimes).ToString();
		}
		else
		{
			m_LabelChallenge.gameObject.SetActive(false);
		}
	}
}
