/*
 * Shows a notice icon: Start applies its texture and reads the private-message count from the chat
 * controller. RefreshUI then deactivates the object whatever that count is.
 */
using UnityEngine;

public class PrivateMsgNoticeLogic : MonoBehaviour {

    public UITexture _Icon;
    public UILabel _NoticeNum;

	// Use this for initialization
	void Start () 
    {
        TexTexture temp = TextureAtlasMG.Ins.getTextureByName( "edge", "IconAtlas" );
        if ( temp != null)
        {
            temp.setUITexture( _Icon );
        }

        // update notice ui
        int priMsgNum = GlobalMG.Ins.m_ChatMsgController.GetPrivateMsgNum();
        RefreshUI( priMsgNum );
	}

	void OnDestroy()
	{
	}

    private void RefreshUI( int priMsgNum )
    {
        gameObject.SetActive( false );
    }
    
}
