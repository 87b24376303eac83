/*
 * Builds a contact drop-down. Each InitWithData overload creates a contact item under the grid for
 * every entry and gives it the id, the name from the dictionary and a chat type. It then
 * repositions the grid and stretches the background to fit. The first overload puts the fixed
 * channels before the recent contacts; the second lists recent contacts only. Any press on the
 * list destroys it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class RecentContactListUILogic : MonoBehaviour {
    
    public UIGrid ContactList;
	public GameObject ListBG;

    /// <summary>
    /// Caps how many recent contacts are shown; fixed channels do not count toward it.
    /// </summary>
    public int MaxContactCount = 10;
    /// <summary>
    /// Every id in both lists must be a key of recentContactsDict, or the lookup throws
    /// KeyNotFoundException. Fixed entry 0 is typed as the world channel and entry 1 as the public
    /// channel.
    /// </summary>
    public void InitWithData( List<int> fixContactsList, 
        										List<int> recentContactsList, 
        										Dictionary<int,string> recentContactsDict )
    {
        // 添加全体频道，公会频道
        for ( int i=0; i<fixContactsList.Count; i++ )
        {
            GameObject item = (GameObject)Instantiate(DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab( "Prefab/UI/MarketPanel/ContactItem" ));
            // Setting the parent keeps the world transform, so local scale and z are reset
            // afterwards to make the item sit flat in the grid.
            item.transform.parent = ContactList.transform;
            item.transform.localScale = new Vector3(1f, 1f, 1f);
            item.transform.localPosition = new Vector3( item.transform.localPosition.x, item.transform.localPosition.y, 0 );
            
            if( i == 0 )
            {   
                item.GetComponent<ContactItemUILogic> ().SetData( fixContactsList[i], 
                recentContactsDict[fixContactsList[i]], TalkLocalType.Talk_Local_World );
            }
            else if( i == 1 )
            {
                item.GetComponent<ContactItemUILogic> ().SetData( fixContactsList[i], 
                    recentContactsDict[fixContactsList[i]], TalkLocalType.Talk_Local_Public );
            }
        }
        
        // 添加玩家最近联系人
        for ( int i=0; i<recentContactsList.Count; i++ )
        {
            //最近联系人列表最大出战数为10，超过的部分需要剔除不显示
            if( i >= MaxContactCount )
            {
                break;
            }
            
            GameObject item = (GameObject)Instantiate( DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab( "Prefab/UI/MarketPanel/ContactItem" ) );
            item.transform.parent = ContactList.transform;
            item.transform.localScale = new Vector3(1f, 1f, 1f);
            item.transform.localPosition = new Vector3( item.transform.localPosition.x, item.transform.localPosition.y, 0 );
            
            item.GetComponent<ContactItemUILogic> ().SetData( recentContactsList[i], 
                                                             recentContactsDict[recentContactsList[i]], TalkLocalType.Talk_Local_None );
            
        }
        
        // Reposition runs once, after all items are added, so the grid lays them out in a single
        // pass.
        ContactList.Reposition();
		// Set BG
		Vector3 _OriginScale =  ListBG.transform.localScale;
		// Only the y scale changes; the height in scale units comes from calculateListBGHight.
		ListBG.transform.localScale = new Vector3( _OriginScale.x, calculateListBGHight( fixContactsList.Count, recentContactsList.Count ), 1f );
    }

    public void InitWithData( List<int> recentContactsList, 
                              Dictionary<int,string> recentContactsDict )
    {
        // 添加玩家最近联系人
        for ( int i=0; i<recentContactsList.Count; i++ )
        {
            //最近联系人列表最大出战数为10，超过的部分需要剔除不显示
            if( i >= MaxContactCount )
            {
                break;
            }

            // Same setup as the first overload: parent under the grid, then reset scale and z.
            GameObject item = (GameObject)Instantiate( DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab( "Prefab/UI/MarketPanel/ContactItem" ) );
            item.transform.parent = ContactList.transform;
            item.transform.localScale = new Vector3(1f, 1f, 1f);
            item.transform.localPosition = new Vector3( item.transform.localPosition.x, item.transform.localPosition.y, 0 );

            item.GetComponent<ContactItemUILogic> ().SetData( recentContactsList[i], 
                 recentContactsDict[recentContactsList[i]], TalkLocalType.Talk_Local_None );

        }

        ContactList.Reposition();
        // Set BG
        Vector3 _OriginScale =  ListBG.transform.localScale;
        // A fixed count of 0 is passed because this overload adds no channel rows.
        ListBG.transform.localScale = new Vector3( _OriginScale.x, calculateListBGHight( 0, recentContactsList.Count ), 1f );
    }

    /// <summary>
    /// Any press on this object's collider closes the whole list by destroying it.
    /// </summary>
    void OnPress( bool isDown )
    {
        Destroy(gameObject);
    }

    /// <summary>
    /// Height is 25 plus 34 per row, with recent rows capped at MaxContactCount. For example, 2
    /// fixed and 12 recent rows with the default cap of 10 give 25 + 34 × 12 = 433.
    /// </summary>
    private float calculateListBGHight( int fixCount, int itemCount )
    {
        if( itemCount > MaxContactCount )
        {
            itemCount = MaxContactCount;
        }

        float high = 25f + 34 * ( itemCount + fixCount );
        return high;
    }
}
