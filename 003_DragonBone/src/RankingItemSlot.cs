/*
 * Shows one ranking row and passes clicks to the callback stored in mOnSelectClick. Head images
 * come by two paths: SetData stores the role id and loads an actor icon through SetHeadIcon, while
 * SetRoleHeadIconInfo looks up a head config by id, picks a quality frame and forces the head
 * texture to 50 by 50.
 */
using UnityEngine;

public class RankingItemSlot : MonoBehaviour 
{
	public UILabel Rank;
	public UISprite HeadTextureBg;
	public UITexture HeadTexture;
	public UILabel Name;
	public UILabel Value;
	public GameObject HighLight;
	public int iDataIndex;
	public delegate void OnSelectClick(RankingItemSlot slot);
	public OnSelectClick mOnSelectClick;
	public UILabel FightCapacityValue;
	public UILabel FightLabel;
	public int roleId;
	public UILabel MercenaryLevelLabel; // 佣兵等级
	// Use this for initialization
	void Start () 
	{
		// 设置标签文字
		if(FightLabel != null)
			FightLabel.text = Localization.instance.Get("prefabs_22_01");
	}
	
	public void SetData (int uid, int figureidx)
	{
		roleId = uid;
		SetHeadIcon (figureidx);
	}
	// 设置玩家头像(配表)
	public void  SetRoleHeadIconInfo(int iHeadID)
	{
		MercenaryHeadConfig roleHeadIconInfo = Singleton<ConfigMG>.Ins.m_MercenaryHeadTable.GetConfigByKey (iHeadID);

		if(roleHeadIconInfo != null)
		{
			// The frame sprite name is built from the quality, e.g. quality 3 gives "slot_3_1".
			HeadTextureBg.spriteName = "slot_" + roleHeadIconInfo.Quality.ToString () + "_1";
			
			TexTexture texture = Singleton<TextureAtlasMG>.Ins.getTextureByName(roleHeadIconInfo.ImageIcon, roleHeadIconInfo.ImageAtlas);
			
			if(texture != null)
			{
				texture.setUITexture(HeadTexture);
				Vector3 transformScal = HeadTexture.transform.localScale;
				transformScal.x = transformScal.y = 50;
				HeadTexture.transform.localScale = transformScal;
			}
		}
		else
			DebugEx.Error("Can't find HeadID = " + iHeadID);
	}
	public void SetHeadIcon(int figureidx)
	{
		// The icon name always gets the suffix "01" from formatting 1 as two digits, and an index
		// of 0 falls back to a fixed actor key.
		string roleIdentity = string.Format("{0:D2}", 1);
		if(figureidx == 0)
			figureidx = 100100001;
		TexTexture texture = Singleton<TextureAtlasMG>.Ins.getTextureByName(Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey (figureidx).ImageIcon + roleIdentity, Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey (figureidx).ImageAtlas);
		if(texture != null)
			texture.setUITexture(HeadTexture);
	}

	/// <summary>
	/// With no callback registered the click is ignored.
	/// </summary>
	void OnClick()
	{
		if(mOnSelectClick != null)
			mOnSelectClick(this);
	}
}
