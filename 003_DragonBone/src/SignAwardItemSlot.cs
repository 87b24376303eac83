/*
 * Extends AwardItemSlot for a sign-in reward grid. SetSignAwardItem reads the sign table entry for
 * a Cmd.Sign and shows a VIP label when that entry requires a VIP level. It then marks state 1 as
 * claimed or adds the today effect for state 2, and fills the base slot from the entry's prop id
 * and count. OnClick always notifies m_OnClickDele, and opens the base item-info modal only for
 * states 0 and 1.
 */
using System;
using Cmd;
public class SignAwardItemSlot : AwardItemSlot
{
	public delegate void OnClickDele(SignAwardItemSlot slot);

	public UITexture VipPreferential;

	public UITexture GrayTexture;

	public UnityEngine.GameObject HasPrized;

	public UnityEngine.GameObject VipLayer;

	public UILabel VipLaber;

	public SignAwardItemSlot.OnClickDele m_OnClickDele;

	public Cmd.Sign currenrSignData;

	private UnityEngine.GameObject TodaySignEffect;

	private void Start()
	{
		TexTexture textureByName = Singleton<TextureAtlasMG>.Ins.getTextureByName("layer_40_5", "IconAtlas", null);
		if (textureByName != null)
		{
			textureByName.setUITexture(this.VipPreferential);
		}
		TexTexture textureByName2 = Singleton<TextureAtlasMG>.Ins.getTextureByName("layer_40_1", "IconAtlas", null);
		if (textureByName2 != null)
		{
			textureByName2.setUITexture(this.GrayTexture);
		}
		// Depth 7 fixes the gray overlay's draw order among the slot widgets.
		this.GrayTexture.depth = 7;
	}

	public void SetSignAwardItem(Cmd.Sign signData)
	{
		this.currenrSignData = signData;
		SignConfig configByKey = Singleton<ConfigMG>.Ins.m_SignTable.GetConfigByKey(signData.templateidx);
		// VIP level 0 leaves the VIP layer as it was; it is never hidden here.
		if (configByKey.VipLevel > 0)
		{
			this.VipLaber.text = "V " + configByKey.VipLevel.ToString() + Localization.instance.Get("prefabs_04_01");
			this.VipLayer.SetActive(true);
		}
		if (signData.state == 1)
		{
			this.HasPrized.SetActive(true);
			if (this.TodaySignEffect != null)
			{
				UnityEngine.Object.Destroy(this.TodaySignEffect);
			}
		}
		else if (signData.state == 2)
		{
			this.TodaySignEffect = UnityUtility.AddUiEffect("SignEffect", base.gameObject);
		}
		// needBox true keeps the collider on, so clicks reach OnClick.
		this.SetItemByConfig(configByKey.PropId, true, default(UnityEngine.Vector3), configByKey.Number);
	}

	public override void OnClick()
	{
		if (this.m_OnClickDele != null)
		{
			this.m_OnClickDele(this);
		}
		if (this.currenrSignData.state == 1 || this.currenrSignData.state == 0)
		{
			base.OnClick();
		}
	}
}
