/*
 * Plays the reveal of an unlocked skill. SetSkillId stores the id, clears both labels and starts a
 * HOTween sequence that shakes the lock sprite. When the sequence completes, UpdateUI spawns an
 * effect under SkillNode. Half a second later UpdateSkillNode fills in the icon, name and
 * description from config, hides the lock and allows closing. Clicks before that point are
 * ignored.
 */
using UnityEngine;
using Holoville.HOTween;
using Holoville.HOTween.Plugins;
/// <summary>
/// 解锁技能界面逻辑
/// </summary>
public class OpenSkillPanelLogic : MonoBehaviour
{
	public UITexture SkillTexture;
	public UISprite SkillLockSprite;
	public UILabel SkillName;
	public UILabel DescLabel;
	public GameObject SkillNode;

	private int _skillId;
	private Sequence _seq;
	/// <summary>
	/// Becomes true only at the end of UpdateSkillNode, so the panel cannot be closed while the
	/// shake and effect are still playing.
	/// </summary>
	private bool _canClose;

	// Use this for initialization
	public void SetSkillId(int skillid)
	{
		_skillId = skillid;
		// Labels are cleared so nothing from a previous skill shows while the lock shakes.
		SkillName.text = string.Empty;
		DescLabel.text = string.Empty;
		ShakeLockSprite();
	}

	private void ShakeLockSprite()
	{
		// The swings grow and alternate sides (16, -18, 20 … -30 degrees) while step times shrink
		// from 0.2s to 0.05s, about 1.01s in total. The last step returns the lock to 0 before
		// OnComplete calls UpdateUI.
		_seq = new Sequence(new SequenceParms().OnComplete(UpdateUI));
		_seq.Append(HOTween.To(SkillLockSprite.transform, 0.2f, new TweenParms().Prop("localRotation", new PlugQuaternion(new Vector3(0, 0, 16)))));
		_seq.Append(HOTween.To(SkillLockSprite.transform, 0.2f, new TweenParms().Prop("localRotation", new PlugQuaternion(new Vector3(0, 0, -18)))));
		_seq.Append(HOTween.To(SkillLockSprite.transform, 0.15f, new TweenParms().Prop("localRotation", new PlugQuaternion(new Vector3(0, 0, 20)))));
		_seq.Append(HOTween.To(SkillLockSprite.transform, 0.15f, new TweenParms().Prop("localRotation", new PlugQuaternion(new Vector3(0, 0, -22)))));
		_seq.Append(HOTween.To(SkillLockSprite.transform, 0.1f, new TweenParms().Prop("localRotation", new PlugQuaternion(new Vector3(0, 0, 24)))));
		_seq.Append(HOTween.To(SkillLockSprite.transform, 0.1f, new TweenParms().Prop("localRotation", new PlugQuaternion(new Vector3(0, 0, -26)))));
		_seq.Append(HOTween.To(SkillLockSprite.transform, 0.05f, new TweenParms().Prop("localRotation", new PlugQuaternion(new Vector3(0, 0, 28)))));
		_seq.Append(HOTween.To(SkillLockSprite.transform, 0.05f, new TweenParms().Prop("localRotation", new PlugQuaternion(new Vector3(0, 0, -30)))));
		_seq.Append(HOTween.To(SkillLockSprite.transform, 0.01f, new TweenParms().Prop("localRotation", new PlugQuaternion(new Vector3(0, 0, 0)))));
		_seq.Play();
	}

	private void UpdateUI()
	{
		AddUiEffect();
		// Invoke looks the method up by its string name, so renaming UpdateSkillNode silently
		// stops the reveal.
		Invoke("UpdateSkillNode", 0.5f);
	}

	void UpdateSkillNode()
	{
		// Two lookups chain the talent id to its skill id, then to the main skill config. Neither
		// result is null-checked.
		TalentSkillConfig talentSkillConfig = Singleton<ConfigMG>.Ins.m_TalentSkillTable.GetConfigByKey(_skillId);
		SkillMainConfig skillMainConfig = Singleton<ConfigMG>.Ins.m_SkillMainTable.GetConfigByKey(talentSkillConfig.Skill);
		TexTexture tex = Singleton<TextureAtlasMG>.Ins.getTextureByName(skillMainConfig.SkillIconName, skillMainConfig.SkillIconAtlas, null);
		if (tex != null) tex.setUITexture(SkillTexture);
		SkillName.text = Localization.instance.Get(skillMainConfig.Name);
		// The localized template gets the skill's localized name as its {0} argument.
		DescLabel.text = string.Format(Localization.instance.Get("TalentSkillopen_01"), SkillName.text);
		SkillLockSprite.enabled = false;
		_canClose = true;
	}

	private void AddUiEffect()
	{
		GameObject prefab = Singleton<InputOutputMG>.Ins.LoadResource("Effect/prefab/taoguanbaokai02");
		GameObject effect = NGUITools.AddChild(SkillNode, prefab, true);
		RoleHeadIamgeAnimation.SetLayer(effect);
		// A z of -7 places the effect in front of the skill node's other children.
		effect.transform.localPosition = new Vector3(0, 0, -7);
	}

	void OnClick()
	{
		if (!_canClose)
			return;
		UiFactory.Ins.UnshowUI(gameObject, UIEffectType.None);
	}
}
