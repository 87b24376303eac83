using UnityEngine;

/// <summary>
/// 主线飞来弹窗
/// </summary>
public class MainTaskPopBox : AchievementPopBoxLogic
{

    public UILabel  m_TaskLabel;
    
	void Awake ()  
    {

    }

    /// <summary>
    /// 设置相关数据
    /// </summary>
    /// <param name="aDes"></param>
    public void SetData(string aDes)
    {
        // The key is localised twice, so aDes must map to a second key.
        m_TaskLabel.text =Localization.instance.Get(Localization.instance.Get(aDes));
    }
   
	// Update is called once per frame
	void Update () 
    {
	       
	}
}
