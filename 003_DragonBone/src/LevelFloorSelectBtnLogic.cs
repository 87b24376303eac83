/*
 * Drives one floor button on the floor selector. Assigning FloorID loads the floor's name and icon
 * and sets the new-mark and red-point textures. Visibility is toggled separately through
 * ShowRedPoint and setNewMark.
 */
using UnityEngine;

public class LevelFloorSelectBtnLogic : MonoBehaviour
{

	public UILabel FloorNameLabel;
	public UITexture FloorBGTexture;
	public UITexture RedPoint;
	public UITexture NewMark;
	public GameObject LockedNode;

	private int _FloorID;

	/// <summary>
	/// Assigning loads the floor config and all three textures. Reading only returns the stored id.
	/// </summary>
	public int FloorID
	{
		set
		{
			SetFloorId(value);
			setNewMarkTexture();
			setRedPointTexture();
		}
		get
		{
			return _FloorID;
		}
	}

	private void SetFloorId(int floorid)
	{
		_FloorID = floorid;
		FloorNameLabel.text = Localization.instance.Get(Singleton<ConfigMG>.Ins.m_TowerTable.GetConfigByKey(_FloorID).TowerName);

		//设置小地图按钮UITexture
		TowerConfig floorConfig = Singleton<ConfigMG>.Ins.m_TowerTable.GetConfigByKey(_FloorID);
		TexTexture texture = Singleton<TextureAtlasMG>.Ins.getTextureByName(floorConfig.LevelIconName, floorConfig.LevelIconAtlas);
		if (texture != null)
		    texture.setUITexture(FloorBGTexture);
		// Gives the floor icon a fixed 85 by 65 scale after the texture is applied.
		FloorBGTexture.transform.localScale = new Vector3(85f, 65f, 1f);
	}

	public void ShowRedPoint(bool isShow)
	{
		RedPoint.gameObject.SetActive(isShow);
	}

	private void setNewMarkTexture()
	{
		TexTexture texture = Singleton<TextureAtlasMG>.Ins.getTextureByName("new", "IconAtlas");
		if (texture != null)
		    texture.setUITexture(NewMark);
	}
    
	private void setRedPointTexture()
	{
		TexTexture texture = Singleton<TextureAtlasMG>.Ins.getTextureByName("slot_6_1", "IconAtlas");
		if (texture != null)
		    texture.setUITexture(RedPoint);
	}

	/// <summary>
	/// Hides or shows the whole button along with the mark.
	/// </summary>
	public void setNewMark(bool isShow)
	{
		gameObject.SetActive(isShow);
		NewMark.gameObject.SetActive(isShow);
	}
}
