/*
 * Shows an announcement image downloaded from the notice URL. On confirm or a failed download it
 * destroys itself, starts platform login when no login UI is needed, and runs mCallback.
 */
using UnityEngine;
using System.Collections;

public class AnnouncementPanel : MonoBehaviour 
{
    public delegate void OnAnnoucementCallback();
	
    
    public GameObject confirmBtn;
    public UITexture ImgTexture;
    public UILabel gameTitle;

    public OnAnnoucementCallback mCallback = null;


    /// <summary>
    /// Image number appended to the notice URL; e.g. 1 requests the URL followed by "1.jpg".
    /// </summary>
    int imgNum = 1;

	private void Start()
    {
        setPanelLabel();
        UIEventListener.Get(confirmBtn).onClick = OnClickBtn;

        StartCoroutine("LoadImageThroughUrl");


        
    }

    private void setPanelLabel()
    {
        confirmBtn.transform.Find("Label").GetComponent<UILabel>().text = Localization.instance.Get("prefabs_61_01");
        gameTitle.text = Localization.instance.Get("Game_GongGao_001");
    }


    IEnumerator LoadImageThroughUrl()
    {
        DebugEx.Info("imgURL:" + Singleton<GlobalMG>.Ins.m_IThirdPlatformLoginMG.GetUrlByStringType(StringType.NoticeURL));

        string url = Singleton<GlobalMG>.Ins.m_IThirdPlatformLoginMG.GetUrlByStringType(StringType.NoticeURL);
        WWW wwwIns = new WWW(url + imgNum + ".jpg");
        yield return wwwIns;
        DebugEx.Info("wwwError:" + wwwIns.error);

        // A download error or missing texture goes straight to the confirm path, closing the
        // panel.
        if (wwwIns.error == null && wwwIns.texture != null)
        {
            ImgTexture.mainTexture = wwwIns.texture;
        }
        else
        {

            OnClickBtn(this.gameObject);
        }
      
    }

    void OnClickBtn(object obj)
    {
        // From the starting value 1, the first call makes it 2, which is above 1, so callback
        // runs.
        imgNum++;
        if (imgNum > 1)
        {
            callback();

        }
        else
        {
            StartCoroutine("LoadImageThroughUrl");
        }

    }

    void callback()
    {
        // The panel is destroyed before login starts and mCallback runs; mCallback is optional.
        closePanel();
        if (!LoginMG.isNeedLoginUi)
            PlatformMG.Ins.StartCoroutine("LoginToPlatform", LoginMode.None);

        if (mCallback != null)
        {
            mCallback();
        }
    }

    private void closePanel()
    {
 
        Destroy(this.gameObject);
    }
}
