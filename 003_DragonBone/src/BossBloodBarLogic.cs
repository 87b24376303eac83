/*
 * Shows one shared health bar for all boss actors that are being tracked. UpdateBossBloodBar adds
 * a boss and redraws the bar from the summed HP of every tracked boss. UnshowBossBloodBar removes
 * one boss and hides the bar once none are left. Name, head icon and attack type are taken once
 * from the first boss that sets them.
 */
using UnityEngine;
using System.Collections.Generic;

public class BossBloodBarLogic : MonoBehaviour {

	public UISlider BloodBarSlider;
	public UILabel BossName;
	public UITexture BossHeadTexture;
	public GameObject AttackType;
	/// <summary>
	/// Set once name, icon and attack type are filled in; cleared when a boss is removed.
	/// </summary>
	bool isSetName = false;

	List<int> bossIdList = new List<int>();


	private void setNameInfor( int uid ){

		// A uid of 0 means refresh only, so the header is left unchanged.
		if(isSetName || uid == 0 || !gameObject.activeSelf){
			return;
		}
		ActorData data = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[uid];
		setAttackType(data._OriginDatas._AttackType);
		TexTexture texture = Singleton<TextureAtlasMG>.Ins.getTextureByName(
			Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(data._OriginDatas._ConfigId).ImageIcon, 
		    Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(data._OriginDatas._ConfigId).ImageAtlas);

		if(texture != null && BossHeadTexture != null){
			texture.setUITexture(BossHeadTexture);
		}
		BossName.text = Localization.instance.Get(data._OriginDatas._Name);
		isSetName = true;
	}

	private void setAttackType(HeroAttackType AType){

		// Only the three listed attack types change the Icon child's sprite. Any other type leaves
		// the sprite as it was.
		switch(AType){ 
			case HeroAttackType.NormalAttack:
				AttackType.transform.Find("Icon").GetComponent<UISprite>().spriteName = "shuxing_1"; break;
			case HeroAttackType.PenetratingAttack:
			AttackType.transform.Find("Icon").GetComponent<UISprite>().spriteName = "shuxing_2"; break;
			case HeroAttackType.MagicAttack: 
			AttackType.transform.Find("Icon").GetComponent<UISprite>().spriteName = "shuxing_3"; break;
			default:
				break;	
		}

	}

	private bool getIsBoss(int uid){
		// A uid of 0 counts as a boss so that refresh calls pass this check.
		if(uid == 0){
			return true;
		}
		int actorConfigId = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[uid]._OriginDatas._ConfigId;
		// Bosses are actors whose common config Type is 1.
		if(Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(actorConfigId).Type == 1){
			return true;
		}

		return false;


	}

	public void UpdateBossBloodBar(int uid = 0)
	{
		if(!getIsBoss(uid)){
			return;
		}
		if(!gameObject.activeSelf){
			gameObject.SetActive(true);
		}



		setNameInfor(uid);

		if(!bossIdList.Contains(uid) && uid != 0 ) bossIdList.Add(uid);
		float curHP = 0;
		float maxHP = 0;
		// For example, bosses at 300/1000 and 0/500 give 300/1500, which is 0.2.
		foreach(int id in bossIdList){
			ActorData data = Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[id];
			curHP += data._HP;
			maxHP += data._MaxHP;
		}

		if( maxHP <= 0 )
		{
			UnityEngine.Debug.LogError("max hp must bigger than 0");
			return;
		}

		// HP of zero is raised to 0.01 so that the slider value stays above zero.
		if( curHP <= 0 )
			curHP = 0.01f;

		BloodBarSlider.sliderValue = (float)curHP / (float)maxHP;

	}

	public void UnshowBossBloodBar(int uid){

			if(!getIsBoss(uid) || !bossIdList.Contains(uid)){
				return;
			}

			bossIdList.Remove(uid);
			isSetName = false;
			if(bossIdList.Count == 0){
				gameObject.SetActive(false);
			}
			else{
				// This calls with uid 0, which refreshes the bar for the remaining bosses without
				// setting the header again.
				UpdateBossBloodBar();
			}
		
	}


}
