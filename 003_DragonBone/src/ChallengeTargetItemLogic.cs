/*
 * Shows one row of a challenge-target list: SetData fills the target's name, rank, average fight
 * capacity and portrait and enables or locks the challenge button, while button and row clicks go
 * to whichever delegates the owning panel assigned.
 */
using UnityEngine;

public class ChallengeTargetItemLogic : MonoBehaviour
{
    public delegate void challengeBtnClick(ChallengeTargetItemLogic loc);
	public UILabel heroName;
	public UILabel rank;
	public UILabel fightcapacity;
	public UITexture headIcon;
	public GameObject challengeBtn;
    public UILabel BtnLabel;

    public UILabel FightCapacityLabel;
    public UILabel RankLabel;

    public challengeBtnClick m_challengeBtnDele;
    public challengeBtnClick m_lookInfoDele;
    public Cmd.ChallengeData m_ChallengeData;

	// Use this for initialization
	void Start () 
    {
        UIEventListener.Get(challengeBtn).onClick = OnChallengeBtnClick;
	}

    public void SetData(Cmd.ChallengeData data)
    {
        m_ChallengeData = data;
        heroName.text = data.rolename;
        rank.text = data.rank.ToString();

        // An average fight capacity of 0 is shown as "???" instead of a number.
        if(data.avgfc == 0)
        {
            fightcapacity.text = "???";
        }
        else
        {
            fightcapacity.text = data.avgfc.ToString();
        }
        // str is always "01", so the portrait name is the config's ImageIcon followed by "01"; if
        // no texture is found, the previous portrait stays.
        string str = string.Format("{0:D2}", 1);
        TexTexture tex = Singleton<TextureAtlasMG>.Ins.getTextureByName(Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(data.figureidx).ImageIcon + str, Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(data.figureidx).ImageAtlas);

        if(tex != null)
        {
            tex.setUITexture(headIcon);   
        }

        if (data.locksts == 1)
        {
            //战斗室上锁的
            challengeBtn.GetComponent<UIButton>().isEnabled = false;
            BtnLabel.text = Localization.instance.Get("JueDouText_007");
        }
        else
        {
            challengeBtn.GetComponent<UIButton>().isEnabled = true;
            BtnLabel.text = Localization.instance.Get("JueDouText_006");
        }
    }
	
	/// <summary>
	/// Uses the same button and label toggle as the locksts branch of SetData, for locking or
	/// unlocking after the data is set.
	/// </summary>
	public void SetLock(bool isLock)
	{
		if(isLock)
		{
			challengeBtn.GetComponent<UIButton>().isEnabled = false;
            BtnLabel.text = Localization.instance.Get("JueDouText_007");
		}
		else
		{
			challengeBtn.GetComponent<UIButton>().isEnabled = true;
            BtnLabel.text = Localization.instance.Get("JueDouText_006");
		}
	}

	void OnChallengeBtnClick(GameObject go)
	{
		if(m_challengeBtnDele != null)
		{
			m_challengeBtnDele(this);
		}
	}
    /// <summary>
    /// NGUI sends OnClick to the clicked object itself, so clicks on this row's own collider go to
    /// m_lookInfoDele, separate from the challenge button.
    /// </summary>
    void OnClick()
    {
        if (m_lookInfoDele != null)
        {
            m_lookInfoDele(this);
        }
    }
}
