/*
 * Fills one item display (frame sprite, icon texture, name and count) from an item config id
 * through setItemData, and adds a glow effect for quality 4 or 5. The effect prefab and its offset
 * depend on IsSmallIcon. One effect object is cached in UiEffect and reused, and it is destroyed
 * when a lower quality is shown.
 */
using System;
public class ShowItemUISpript : UnityEngine.MonoBehaviour
{
	public UISprite IconBackgroundSprite;

	public UISprite NameBackgroundSprite;

	public UITexture IconTexture;

	public UILabel NumLabel;

	public UILabel NameLabel;

	public bool IsSmallIcon;

	private int m_ItemId;

	private UnityEngine.GameObject UiEffect;

	private void Start()
	{
		this.IconBackgroundSprite.MakePixelPerfect();
		this.NameBackgroundSprite.MakePixelPerfect();
		this.IconTexture.MakePixelPerfect();
		this.NumLabel.MakePixelPerfect();
		this.NameLabel.MakePixelPerfect();
		// Turning the object off and on after the pixel-perfect resize runs its disable and enable
		// handlers again.
		base.gameObject.SetActive(false);
		base.gameObject.SetActive(true);
	}

	public virtual void AddUiEffect(int quality)
	{
		// Any quality other than 4 or 5 destroys the cached effect. Unity then compares the
		// destroyed reference equal to null, so a later quality 4 or 5 creates a new one.
		if (quality != 4 && quality != 5)
		{
			if (this.UiEffect != null)
			{
				UnityEngine.Object.Destroy(this.UiEffect);
			}
			return;
		}
		if (!this.IsSmallIcon)
		{
			// An existing effect is reused even if quality changes between 4 and 5, so the first
			// prefab created stays.
			if (this.UiEffect == null)
			{
				if (quality == 5)
				{
					this.UiEffect = UnityUtility.AddUiEffect("EffectEquip02", base.gameObject);
				}
				else
				{
					this.UiEffect = UnityUtility.AddUiEffect("EffectEquip01", base.gameObject);
				}
			}
			else
			{
				this.UiEffect.SetActive(true);
			}
			if (this.UiEffect)
			{
				// Large icons place the effect at (-67, 29, -5); small icons use (63, 17, -5).
				this.UiEffect.transform.localPosition = new UnityEngine.Vector3(-67f, 29f, -5f);
			}
		}
		else
		{
			if (this.UiEffect == null)
			{
				if (quality == 5)
				{
					this.UiEffect = UnityUtility.AddUiEffect("EffectEquip04", base.gameObject);
				}
				else
				{
					this.UiEffect = UnityUtility.AddUiEffect("EffectEquip03", base.gameObject);
				}
			}
			else
			{
				this.UiEffect.SetActive(true);
			}
			if (this.UiEffect)
			{
				this.UiEffect.transform.localPosition = new UnityEngine.Vector3(63f, 17f, -5f);
			}
		}
	}

	private void setNameLabel(string name, int quality)
	{
		// Every branch uses the same setting-table White color; quality matters only for the
		// effect call that follows.
		switch (quality)
		{
		case 5:
			this.NameLabel.text = "[" + Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("White").Value + "]" + name + "[-]";
			break;
		case 4:
			this.NameLabel.text = "[" + Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("White").Value + "]" + name + "[-]";
			break;
		case 3:
			this.NameLabel.text = "[" + Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("White").Value + "]" + name + "[-]";
			break;
		case 2:
			this.NameLabel.text = "[" + Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("White").Value + "]" + name + "[-]";
			break;
		default:
			this.NameLabel.text = "[" + Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("White").Value + "]" + name + "[-]";
			break;
		}
		this.AddUiEffect(quality);
	}

	private void setNumLabel(int num)
	{
		this.NumLabel.text = num.ToString();
	}

	private void UpdateBackground(int quality)
	{
		// Quality 0 is not remapped here, so it gives slot_0_1.
		this.IconBackgroundSprite.spriteName = "slot_" + quality.ToString() + "_1";
	}

	private void UpdateTexture(string IconName, string IconAtlas)
	{
		TexTexture textureByName = Singleton<TextureAtlasMG>.Ins.getTextureByName(IconName, IconAtlas, null);
		// A failed lookup keeps the previous icon.
		if (textureByName == null)
		{
			return;
		}
		textureByName.setUITexture(this.IconTexture);
	}

	public void setItemData(int itemId, int num)
	{
		// Unknown ids return with every widget unchanged.
		ItemConfig configByKey = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(itemId);
		if (configByKey == null)
		{
			return;
		}
		this.setNameLabel(Localization.instance.Get(configByKey.NameKey), configByKey.Quality);
		this.setNumLabel(num);
		this.UpdateBackground(configByKey.Quality);
		this.UpdateTexture(configByKey.IconName, configByKey.IconAtlas);
	}
}
