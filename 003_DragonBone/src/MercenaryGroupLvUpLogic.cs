/*
 * Shows the corps level-up result as before and after values for corps level, current energy,
 * energy cap and a hero level figure. Callers must set the three static before fields before the
 * panel starts, because InitData reads them; the after values come from current player data. Start
 * also attaches an effect prefab named in settings and posts an enable event, which OnDestroy
 * answers with a disable event.
 */
using System;
using UnityEngine;

public class MercenaryGroupLvUpLogic : MonoBehaviour
{
    public GameObject ConfirmBtn;
    public UILabel MercenaryGroupLvLabel;
    public UILabel CurrentEnergyLabel;
    public UILabel MaxEnergyLabel;
    public UILabel HeroLvLabel;
    public UILabel SystemOpen;
    private GameObject TitlePanel;
    public UILabel title;
    public UILabel before1;
    public UILabel before2;
    public UILabel before3;
    public UILabel before4;
    public UILabel after1;
    public UILabel after2;
    public UILabel after3;
    public UILabel after4;
    /// <summary>
    /// Snapshot taken elsewhere before the level changes; being static, it holds across panel
    /// instances.
    /// </summary>
    public static int beforeCorpsLevel;
    public static int beforeCurrentEnergy;
    public static int beforeMaxEnergy;

    public void InitData()
    {
        this.MercenaryGroupLvLabel.text = Localization.instance.Get("ShengJi_001");
        this.CurrentEnergyLabel.text = Localization.instance.Get("ShengJi_002");
        this.MaxEnergyLabel.text = Localization.instance.Get("ShengJi_003");
        this.HeroLvLabel.text = Localization.instance.Get("ShengJi_004");
        this.before1.text = beforeCorpsLevel.ToString();
        this.before2.text = beforeCurrentEnergy.ToString();
        this.before3.text = beforeMaxEnergy.ToString();
        // The hero level figure is the corps level plus the HeroLevel setting, e.g. level 10 with
        // a setting of 5 shows 15.
        this.before4.text = (beforeCorpsLevel + Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("HeroLevel").Value).ToString();
        int corpsLevel = Singleton<DataCenter>.Ins.m_PlayerData._CorpsLevel;
        this.after1.text = corpsLevel.ToString();
        this.after2.text = Singleton<GlobalMG>.Ins.m_PlayDataController.GetCurrencyNum(ResourceType.ENERGY).ToString();
        // The energy cap comes from the new corps level, not from the stored before value.
        this.after3.text = PlayDataControllerMG.GetLimitEnergyByLv(corpsLevel).ToString();
        this.after4.text = (corpsLevel + Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("HeroLevel").Value).ToString();
    }

    private void OnConfirmBtnClick(GameObject obj)
    {
        // Destroying the object triggers OnDestroy, which posts the disable event.
        UnityEngine.Object.Destroy(base.gameObject);
    }

    private void OnDestroy()
    {
        EventMG.SysEvent.PostEvent(SysEventType.UISys_DisableUI, PanelType.CropsLvUp, null, EventHandleType.InUpdate);
    }

    private void Start()
    {
        UIEventListener.Get(this.ConfirmBtn).onClick = new UIEventListener.VoidDelegate(this.OnConfirmBtnClick);
        // Needs a child named TitlePanel; the effect is added as a child of it.
        this.TitlePanel = this.transform.FindChild("TitlePanel").gameObject;
        string strPrefabName = Singleton<ConfigMG>.Ins.m_SettingTable.GetConfigByKey("EffectMercenaryUp").Value;
        GameObject effect = Singleton<InputOutputMG>.Ins.LoadResource(strPrefabName);
        NGUITools.AddChild(this.TitlePanel, effect, true);
        this.InitData();
        this.setPanelLabel();
        EventMG.SysEvent.PostEvent(SysEventType.UISys_EnableUI, PanelType.CropsLvUp, EventHandleType.Immediately, EventHandleType.InUpdate);
    }

    private void setPanelLabel()
    {
        this.title.text = Localization.instance.Get("prefabs_75_01");
    }
}
