/*
 * Shows the next system to be unlocked, using the data center's m_NextOpendSystemData when the
 * panel starts, and hides the panel when that entry is null. The name, icon, unlock text and two
 * descriptions all come from that one MercenaryConfig. A click on the panel hides it through the
 * UI factory.
 */
using UnityEngine;

using Cmd;
using System;

public class NextOpenSystemPanelLogic : MonoBehaviour {

    public UILabel SystemName;
    public UITexture SystemIcon;
    public UILabel SystemDecription;

    public UILabel Name;
    public UILabel Description;
    public UILabel EnterDescription;

    MercenaryConfig currentConfig;

	// Use this for initialization
	void Start () {
        setData(Singleton<DataCenter>.Ins.m_NextOpendSystemData);
	}
	
    /**
     * @brief   设置显示的数据
     */
    private void setData(MercenaryConfig config)
    {
        // With no config, the panel is deactivated before any label is touched.
        if (config == null)
        {
            this.gameObject.SetActive(false);
            return;
        }
        currentConfig = config;
        // 设置系统名称
        SystemName.text = Localization.instance.Get(currentConfig.SystemName);
        
        // 设置系统图片
        TexTexture tempTextur = Singleton<TextureAtlasMG>.Ins.getTextureByName(currentConfig.SystemIconName,
                                                                               currentConfig.SystemIconAtlas,
                                                                               null);
        // A missing texture leaves the icon unchanged.
        if (tempTextur != null)
        {
            tempTextur.setUITexture(SystemIcon);
        }

        // 设置系统描述
        SystemDecription.text = String.Format(Localization.instance.Get("Unlock_001"), currentConfig.Value);

        Name.text = Localization.instance.Get(currentConfig.SystemName);
        Description.text = Localization.instance.Get(currentConfig.SystemDesc1);
        EnterDescription.text = Localization.instance.Get(currentConfig.SystemDesc2);
    }

    void OnClick()
    {
        UiFactory.Ins.UnshowUI(this.gameObject, UIEffectType.None);
    }
}
