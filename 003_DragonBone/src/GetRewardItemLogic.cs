/*
 * Controls one reward slot in the friend praise reward list, driven by a FriendPraiseConfig row.
 * setFriendItemData stores the row and shows its VIP requirement. setReceivedState resets the
 * slot, then applies received, claimable or not-claimable visuals. A click checks VIP level and
 * praise count before asking FriendController for the reward.
 */
using UnityEngine;


public class GetRewardItemLogic : itemLogic {
	
    public GameObject HasRewardMark;       
	public UITexture HasRewardMarkTexture;
	
	public GameObject VIPMark;
	public UITexture VIRMarkTexture;
	public GameObject VIPLabel;
	
	public GameObject RewardEffect;
	
    private FriendPraiseConfig config; 
	
	private BoxCollider boxCollider;
	// Use this for initialization
	void Start ()
    {
		boxCollider = this.gameObject.GetComponent<BoxCollider>();
		if(boxCollider!=null){
			// The collider starts off, so the slot ignores clicks until setReceivedState turns it
			// on for the claimable or not-claimable state.
			boxCollider.enabled = false;
		}
		
		TexTexture titleTexture = Singleton<TextureAtlasMG>.Ins.getTextureByName("layer_40_5","IconAtlas",null);
		if ( titleTexture != null ) {
			titleTexture.setUITexture(VIRMarkTexture);
		}
		
		TexTexture markTexture = Singleton<TextureAtlasMG>.Ins.getTextureByName("chengjiu_4","IconAtlas",null);
		if ( markTexture != null ) {
			markTexture.setUITexture(HasRewardMarkTexture);
		}
	}

    public virtual void OnClick()
    {
        // Looks the row up again by the stored config's ID, shadowing the field; the claim itself
        // uses the field's ID.
        FriendPraiseConfig config =  Singleton<ConfigMG>.Ins.m_FriendPraiseTable.GetConfigByKey(this.config.ID);
		
		// NeedVIp is a string parsed on each use. A VIP shortfall shows an alert whose callback
		// opens the VIP panel, while too few received praises returns silently.
		if(int.Parse(config.NeedVIp)>Singleton<DataCenter>.Ins.m_PlayerData.VIPLevel){
			CombatEventData combatEventData = new CombatEventData(210000058);
			
			
			BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert,
			                                             GameAlertType.kPopNormal,
			                                             MsgAlertType.kMsgSecondAlert,
			                                             combatEventData,
			                                             goToVIPPanel);
			return;
		}
		if(config.NeedNum > Singleton<DataCenter>.Ins.m_FriendData.m_BePraiseCount){
			return;
		}
		Singleton<GlobalMG>.Ins.m_FriendController.GetPraisedReward(this.config.ID);
    }
	
	public FriendPraiseConfig GetCurrentFriendPraiseConfig(){
		return config;
	}
	
	public void setFriendItemData(FriendPraiseConfig _conf){
		config = _conf;
		setVip();
	}
	
	public void setReceivedState(RewardState _state){
		setInitState();
		switch(_state){
		case RewardState.HasReceive:
			HasRewardMark.SetActive(true);
			break;
		case RewardState.CanReceive:
			boxCollider.enabled =true;
			RewardEffect.SetActive(true);
			break;
		case RewardState.CannotReceive:
			ItemIcon.color = Color.grey;
			boxCollider.enabled = true;
			break;
		}
		
	}
	
	private void setInitState(){
		// Clearing every visual first means each state only turns on what it needs; HasReceive
		// leaves the collider off.
		HasRewardMark.SetActive(false);
		ItemIcon.color = Color.white;
		boxCollider.enabled = false;
		RewardEffect.SetActive(false);
	}
	
	private void setVip(){
		if(int.Parse(config.NeedVIp)>0){
			VIPMark.SetActive(true);
			VIPLabel.GetComponent<UILabel>().text = "VIP"+config.NeedVIp;
		}
		else{
			VIPMark.SetActive(false);
			VIPLabel.GetComponent<UILabel>().text = string.Empty;
		}
	}
	
	private void goToVIPPanel(){
		UiFactory.Ins.ShowModalUI(UiPrefabName.VIPPanel, false, UIEffectType.None);
	}
	
}
