using UnityEngine;

/// <summary>
/// 系统开启飞来弹窗
/// </summary>
public class SystemOpenedPopBox : AchievementPopBoxLogic
{


    public UILabel   SystemDesc;
	void Awake ()  
    {

    }

    /// <summary>
    /// 设置相关数据
    /// </summary>
    /// <param name="mercenaryId"></param>
    public void SetData(int mercenaryId)
    {
        MercenaryConfig config = Singleton<ConfigMG>.Ins.m_MercenaryTable.GetConfigByKey(mercenaryId);
       
        _achieveName.text = Localization.instance.Get( config.TextString);
        SystemDesc.text = Localization.instance.Get( config.SystemDesc);
        
        

    }

   
	// Update is called once per frame
	void Update () 
    {
	       
	}
}
