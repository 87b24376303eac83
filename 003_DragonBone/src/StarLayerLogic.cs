/*
 * Shows a hero's stars as a row of sprites. Awake collects the children Sprite1 onward under
 * LightLayer. SetStarActive marks earned, empty and hidden stars, then centres them.
 */
using UnityEngine;
using System.Collections.Generic;

public class StarLayerLogic : MonoBehaviour 
{
	
	public GameObject LightLayer;
	public Vector3 m_vecStarCenter;
	public float m_fStarInterval;
	
	public List<Transform> m_goStarList = new List<Transform>(UIGlobalData.ms_iHeroStarMaxNum);

	// Use this for initialization
	void Awake () 
	{
		// Replaces the initializer's list, so it holds exactly ms_iHeroStarMaxNum entries; a
		// missing child makes FindChild return null and the line throws.
		m_goStarList = new List<Transform>();
		
		for (int i = 0; i < UIGlobalData.ms_iHeroStarMaxNum; i++)
		{
			string name = "Sprite" + (i + 1);
			m_goStarList.Add(LightLayer.transform.FindChild(name).transform);	
		}
	}

    public void SetStarActive(int star,int iMaxNum)
    {
        
        // Star counts above the list size are capped.
        if(star > m_goStarList.Count)
        {
            star = m_goStarList.Count;
        }

        for (int i = 0; i < UIGlobalData.ms_iHeroStarMaxNum; ++i)
        {
            // For star 2 and iMaxNum 5: slots 0–1 are filled, 2–4 are empty, and later ones are
            // hidden.
            if (i < star)
            {
                m_goStarList[i].gameObject.SetActive(true);
                m_goStarList[i].GetComponent<UISprite>().spriteName = "star_55";
            }
            else
            {
                if(i < iMaxNum)
                {
                    m_goStarList[i].gameObject.SetActive(true);
                    m_goStarList[i].GetComponent<UISprite>().spriteName = "star_empty";
                }
                else
                {
                    m_goStarList[i].gameObject.SetActive(false);
                }
            }
        }

        // The z is set to -6 before centring, keeping x and y.
        m_vecStarCenter = new Vector3(m_vecStarCenter.x, m_vecStarCenter.y, -6);
        UnityUtility.SetUIGameObjectPosCenter(true, m_vecStarCenter, m_fStarInterval, m_goStarList, 0, iMaxNum);
    }

}
