/*
 * Shows the local player's final-skill button: it charges a fill sprite, switches between a dark
 * and a bright icon, and plays ready and cast effects. It reads slot 0 of the combat final-skill
 * charge data and the shared public cooldown each frame. Combat events tell it when the charge is
 * full. A click either shows an alert or posts a cast event. Settings are read in Start. The skill
 * icon, its config and the ready effect are set up on every enable.
 */
using UnityEngine;

public class FinalSkillCastBtn : MonoBehaviour {
	public GameObject m_AddCD;
	public GameObject m_CastEffect;
	public GameObject m_ReadyEffect;
	
	public UILabel m_AddCDLabel;
	
	public UISprite m_FilledSprite;
	public UISprite m_FilledSpritePublicCD;
	
	public UITexture m_SkillTexture;
	

	#region Private Properties
	/// <summary>
	/// Same SkillCDData object that FinalSkillControllerMg charges and resets, held by reference;
	/// the button only reads SkillCD and SkillCDCount from it.
	/// </summary>
	SkillCDData m_Data;
	UpanishadMainSkillConfig m_SkillConfig;
	/// <summary>
	/// Public cooldown length in seconds, from a setting stored in milliseconds; for example "1500"
	/// becomes 1.5.
	/// </summary>
	float _PublicCDDuration;
	GameObject m_ReadyEffectObj;

	#endregion

	void Start() {
		// Both the SP-full event and the Affect_SP event go to OnSPFull, so either one lights the
		// ready effect and the bright icon.
		EventMG.CombatEvent.AddFunc(CombatEvent.Skill_FinalSkill_SP_FULL, OnSPFull);
        EventMG.CombatEvent.AddFunc(CombatEvent.Skill_ActiveSkill_Affect_SP, OnSPFull);

		string strPublicCD = Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("PublicCD").Value;
		_PublicCDDuration = float.Parse(strPublicCD) / 1000f;
	}

    void OnEnable() {
        m_Data = Singleton<DataCenter>.Ins.m_CombatData.finalSkillCdData[0];
        // SkillId 0 means slot 0 has no final skill, so the button hides itself and stops
        // listening before it touches the skill config.
        if(m_Data.SkillId == 0) {
            gameObject.SetActive(false);
            EventMG.CombatEvent.DelFunc(CombatEvent.Skill_FinalSkill_SP_FULL, OnSPFull);
            EventMG.CombatEvent.DelFunc(CombatEvent.Skill_ActiveSkill_Affect_SP, OnSPFull);
            return;
        }
        int finalSkillId = Singleton<DataCenter>.Ins.m_PlayerData.finalSkillId;
        m_SkillConfig = Singleton<ConfigMG>.Ins.m_UpanishadMainSkillTable.GetConfigByKey(finalSkillId);

        TexTexture tex = Singleton<TextureAtlasMG>.Ins.getTextureByName(m_SkillConfig.DarkSkillIconName, m_SkillConfig.DarkSkillIconAtlas);
        tex.setUITexture(m_SkillTexture);
        m_SkillTexture.transform.localScale = new Vector3(66, 66, 0);

        // Destroys the ready effect from an earlier enable so that copies don't pile up under
        // m_ReadyEffect.
        if(m_ReadyEffectObj != null) Destroy(m_ReadyEffectObj);
        Object prefab = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Effect/prefab/" + m_SkillConfig.ReadySkillEffect);
        GameObject skillEffectObj = (GameObject)Instantiate(prefab, transform.position, Quaternion.identity);
        m_ReadyEffectObj = skillEffectObj;
        skillEffectObj.transform.parent = m_ReadyEffect.transform;
        skillEffectObj.transform.localScale = Vector3.one;
        skillEffectObj.transform.localPosition = Vector3.zero + new Vector3(0, 0, -5);
    }

    void OnClick() {
        // Casting needs a full charge; below it, an alert with a fixed message id is shown and
        // nothing is posted.
        if(m_Data.SkillCDCount < m_Data.SkillCD) {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kMsgSecondAlert, new CombatEventData(210100112));
			return;
        }

		// Posts the cast for slot index 0 and at once plays the cast visuals locally, without
		// waiting for any reply event.
		EventMG.CombatEvent.PostEvent(CombatEvent.Skill_Cast_FinalSkill, 0, null, EventHandleType.InUpdate);
		OnCastFinalSkill(null);
    }

	void OnSPFull(object _Obj) {
		m_ReadyEffect.SetActive(true);

        TexTexture tex = Singleton<TextureAtlasMG>.Ins.getTextureByName(m_SkillConfig.SkillIconName, m_SkillConfig.SkillIconAtlas);
        tex.setUITexture(m_SkillTexture);
        m_SkillTexture.transform.localScale = new Vector3(66, 66, 0);

	}

	void OnSkillAffectSP(object _Obj) {
		m_AddCDLabel.text = "" + (int)_Obj;
		m_AddCD.SetActive(true);
	}



	/// <summary>
	/// Hides the ready effect, restores the dark icon and spawns a cast effect under m_CastEffect;
	/// unlike the ready effect, cast effects are not kept in a field or destroyed here.
	/// </summary>
	void OnCastFinalSkill(object _Obj) {
		m_ReadyEffect.SetActive(false);
		TexTexture tex = Singleton<TextureAtlasMG>.Ins.getTextureByName(m_SkillConfig.DarkSkillIconName, m_SkillConfig.DarkSkillIconAtlas);
		tex.setUITexture(m_SkillTexture);
		m_SkillTexture.transform.localScale = new Vector3(66, 66, 0);

		Object prefab = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Effect/prefab/" + m_SkillConfig.CastSkillEffect);
		GameObject skillEffectObj = (GameObject)Instantiate(prefab, transform.position, Quaternion.identity);
		skillEffectObj.transform.parent = m_CastEffect.transform;
		skillEffectObj.transform.localScale = Vector3.one;
		skillEffectObj.transform.localPosition = Vector3.zero + new Vector3(0, 0, -5);
	}

	void OnDestroy() {
		EventMG.CombatEvent.DelFunc(CombatEvent.Skill_FinalSkill_SP_FULL, OnSPFull);
        EventMG.CombatEvent.DelFunc(CombatEvent.Skill_ActiveSkill_Affect_SP, OnSPFull);
    }

	void Update() {
		
		// The overlay shows the remaining share of the public cooldown, for example 0.75 s left of
		// 1.5 s gives a fill of 0.5; the activeSelf checks avoid calling SetActive every frame.
		if(Singleton<DataCenter>.Ins.m_CombatData.FinalSkillPublicCD > 0) {
			if(!m_FilledSpritePublicCD.transform.parent.gameObject.activeSelf) {
				m_FilledSpritePublicCD.transform.parent.gameObject.SetActive(true);
			}
			m_FilledSpritePublicCD.fillAmount = Singleton<DataCenter>.Ins.m_CombatData.FinalSkillPublicCD / _PublicCDDuration;
		}
		else if(m_FilledSpritePublicCD.transform.parent.gameObject.activeSelf) {
			m_FilledSpritePublicCD.transform.parent.gameObject.SetActive(false);
		}
		
		// The fill is the charge fraction; once a cast resets the count below SkillCD while the
		// ready effect is still on, the effect is hidden and the dark icon comes back.
		m_FilledSprite.fillAmount = m_Data.SkillCDCount / m_Data.SkillCD;
		if(m_FilledSprite.fillAmount < 1 &&  m_ReadyEffect.activeSelf) {

			m_ReadyEffect.SetActive(false);
			TexTexture texGray = Singleton<TextureAtlasMG>.Ins.getTextureByName(m_SkillConfig.DarkSkillIconName, m_SkillConfig.DarkSkillIconAtlas);
			texGray.setUITexture(m_SkillTexture);
			m_SkillTexture.transform.localScale = new Vector3(66, 66, 0);
		}
	}

}
