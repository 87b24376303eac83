/*
 * Lays out one icon per hired hero. Each icon is cloned from DefaultTemplate under this object and
 * moved onto the grid child named by its index. Each rebuild destroys the previous icons first, so
 * UpdateRoleUi can be called whenever the hire list changes.
 */
using UnityEngine;
using System.Collections.Generic;
using Net;

public class RoleTest : MonoBehaviour 
{
	public List<GameObject> mCurrentHeroList;
	//用于存储模板索引的对象
    public GameObject DefaultTemplate;
    //整个列表的个数
    public int NumberOfSlots;
	
	public GameObject grid;
	
	
	// Use this for initialization
	void Start () 
	{	
		mCurrentHeroList = new List<GameObject>();
		
		initializeAllItems();
	}
	
	void initializeAllItems()
	{
		for (int i = 0; i < mCurrentHeroList.Count; ++i)
        {
            Object.DestroyObject(mCurrentHeroList[i]);
        }
		
		mCurrentHeroList.Clear();
		
		// Without a template the list is left empty after clearing.
		if (DefaultTemplate == null)
		{
			return;
		}
		
		for (int i = 0; i < Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mHireHeroList.Count; ++i)
		{
            GameObject gameObj = NGUITools.AddChild(gameObject, DefaultTemplate, true);
			gameObj.GetComponent<UISprite>().spriteName = Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mHireHeroList[i]._ImageIcon;
			gameObj.GetComponent<UISprite>().MakePixelPerfect();
			
			// The grid needs a child named "0", "1" and so on for every hired hero, or FindChild
			// returns null here.
			gameObj.transform.position = grid.transform.FindChild(i.ToString()).position;
			gameObj.name = i.ToString();
			
			mCurrentHeroList.Add(gameObj);
			
		}
		
	}
	
	public void UpdateRoleUi()
	{
		initializeAllItems();
	}
	
	public GameObject getRole(int roleId)
	{
		// Returns null only for an empty list; an index outside a non-empty list throws.
		if(mCurrentHeroList.Count > 0)
			return mCurrentHeroList[roleId];
		
		return null;
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
}
