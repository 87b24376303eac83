/*
 * Shows one hero card in a hero shop list. Start puts the shared icon-atlas textures on the
 * discount, hired, locked and recruit markers and shows the card. SetHeroItemData fills the
 * portrait, quality frame, markers and hire progress bar from a ShopHeroData. Hiring progress
 * compares the owned count of the configured consume item with the required count. A click reports
 * the stored index through mOnSelectClick.
 */
using UnityEngine;
using Cmd;

public class HeroImageItemLofic : MonoBehaviour
{
    /// <summary>
    /// Receives the index last passed to SetHeroItemData; OnClick skips the call when this is
    /// unset.
    /// </summary>
    public  System.Action<int> mOnSelectClick;
    public UITexture Texture;				//图标
	public GameObject Discount;              //打折图标
	public GameObject HasHired;              //雇佣图标
    public GameObject CanHired;
    public GameObject Limit;                 //限时雇佣
    public GameObject Locked;					//是否解锁
    public UISprite HeroQualitySprite;//品质图標
    public GameObject SlotShine;
    public UISlider buyProcess;
    public GameObject Panel;					//本物体
    private int m_index;					//数据的下标
    void Awake()
    {
    }

    // Use this for initialization
    void Start()
    {
		UITexture dtex = Discount.GetComponent<UITexture>();
		UITexture htex = HasHired.GetComponent<UITexture>();
        UITexture ctex = CanHired.GetComponent<UITexture>();
		UITexture ltex = Locked.GetComponent<UITexture>();

		TexTexture discountTex = Singleton<TextureAtlasMG>.Ins.getTextureByName("sale_1", "IconAtlas", null);
		if (discountTex != null)
		{
			discountTex.setUITexture(dtex);
		}

		TexTexture hiredTex = Singleton<TextureAtlasMG>.Ins.getTextureByName("duiyuan", "IconAtlas", null);
		if (hiredTex != null)
		{
			hiredTex.setUITexture(htex);
		}

        TexTexture lockTex = Singleton<TextureAtlasMG>.Ins.getTextureByName("icon_lock", "IconAtlas", null);
        if (lockTex != null)
        {
			lockTex.setUITexture(ltex);
        }

        TexTexture cantex = Singleton<TextureAtlasMG>.Ins.getTextureByName("recruit", "IconAtlas", null);
        if (cantex != null)
        {
            cantex.setUITexture(ctex);
        }
    	SetShow(true);
    }
	/// <summary>
	/// Passing true restores full size; passing false shrinks x and y to 0.74 and keeps z at 1.
	/// </summary>
	public void ScaleEnlarge(bool isneed) //放大
	{
		if (isneed)
		{
			transform.localScale = new Vector3(1f,1f,1f);
		}
		else
		{
			transform.localScale = new Vector3(0.74f,0.74f,1f);
		}
	}
	/// <summary>
	/// Toggles the Panel object and the portrait's object, not this component's own game object.
	/// </summary>
	public void SetShow(bool isShow)//只隐藏自己
	{
		Panel.SetActive(isShow);
		Texture.gameObject.SetActive(isShow);
	}

    /// <summary>
    /// Returns true when the owned count of ConsumeItemID reaches ConsumeItemNum, for example 30
    /// owned with 30 needed.
    /// </summary>
    private bool isCanHired(ShopHeroData data)
    {
        int curNum = Singleton<GlobalMG>.Ins.m_PlayDataController.GetItemNumByConfigId(data.heroShopConfig.ConsumeItemID, 0);
        int needNum = data.heroShopConfig.ConsumeItemNum;
        if (curNum >= needNum)
        {
            return true;
        }
        else
        {
            return false;
        }
    }
    //设置雇佣进度条
    private void setbuyProcess(ShopHeroData data)
    {
        int curNum = Singleton<GlobalMG>.Ins.m_PlayDataController.GetItemNumByConfigId(data.heroShopConfig.ConsumeItemID, 0);
        int needNum = data.heroShopConfig.ConsumeItemNum;
        float Process = curNum *1.0f / needNum;

        buyProcess.sliderValue = Process;
        return;
    }
    //设置页面的显示
    public void SetHeroItemData(ShopHeroData data,int index)
    {
        if (data == null)
        {
            return;
        }
        // Refreshed before the marker logic below reads it.
        data.CanHireed = isCanHired(data);

        m_index = index;
        // Always gives "01", so the portrait is the ImageIcon name with "01" appended.
        string temp = string.Format("{0:D2}", 1);
        ActorCommonConfig datat = Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(data.heroShopConfig.ActorHeroID);
        TexTexture texhero = Singleton<TextureAtlasMG>.Ins.getTextureByName(datat.ImageIcon + temp, datat.ImageAtlas, null);
        if (texhero != null)
        {
            texhero.setUITexture(Texture);
        }

        if (HeroQualitySprite != null)//设置英雄档次
        {
            // Uses the indexer, so the shop hero must be in the player's role dictionary whenever
            // a quality sprite is assigned.
            UnityUtility.SetHeroColourByEvolveStar(HeroQualitySprite, Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[data.heroShopConfig.ActorHeroID].GetQuality());
        }

        if (data.TimeLimiting)//是否限时
        {
            Limit.SetActive(true);
        }
        else
        {
            Limit.SetActive(false);
        }

        if (data.Disconting)//是否打折
        {
            Discount.SetActive(true);
        }
        else
        {
            Discount.SetActive(false);
        }

        // A hired hero shows only the hired marker and hides the bar. Otherwise the bar is shown,
        // with the lock if the hero is not yet opened, the recruit marker if it can be hired, or
        // neither marker.
        if (data.HasHireed)
        {
            HasHired.SetActive(true);//认领图标
            Locked.SetActive(false);//上锁图标
            CanHired.SetActive(false);//可认领图标
            buyProcess.gameObject.SetActive(false);//进度条

        }
        else
        {
            HasHired.SetActive(false);
            buyProcess.gameObject.SetActive(true);
            if (!data.HasOpened)
            {
                CanHired.SetActive(false);
                Locked.SetActive(true);
            }
            else if(  data.CanHireed)
            {
                CanHired.SetActive(true);
                Locked.SetActive(false);
            }
            else
            {
                CanHired.SetActive(false);
                Locked.SetActive(false);
            }
        }
        //设置雇佣进度条
        setbuyProcess(data);
    }

    void OnClick()
    {
        if (mOnSelectClick != null)
        {
            mOnSelectClick(m_index);
        }
    }
    // Update is called once per frame
    void Update()
    {

    }
}
