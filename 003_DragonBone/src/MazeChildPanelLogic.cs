/*
 * Drives one maze's difficulty-choice panel. SetData receives a BraveConfig, fills the name,
 * description and inset textures, and parses its RelateLevel list into three level IDs (normal,
 * elite, epic) that later steps index by m_levelNum. Start wires the three tier buttons and Back,
 * starts a once-per-second refresh of the entry cooldown, and shows a lock node over each tier
 * whose required level is above the player's corps level. Clicking an unlocked tier checks the
 * cooldown, records the tier, opens the hero-queue editor and gives it EnterLevel as its callback,
 * which broadcasts the chosen level and then the start event. SetData must run before Start,
 * because the lock check and the cooldown refresh both read _Braveconfig.
 */
using UnityEngine;
using System;

public class MazeChildPanelLogic : MonoBehaviour
{
    public GameObject MazeNomal;
    public GameObject MazeElite;
    public GameObject MazeEpic;

    public GameObject ResetButton;
    public GameObject BackButton;

    private UILabel MazeNomalLaberEnergy;
    private UILabel MazeEliteLaberEnergy;
    private UILabel MazeEpicLaberEnergy;
    private UITexture MazeNomaltexture;
    private UITexture MazeElittexture;
    private UITexture MazeEpictexture;

    public UILabel MazeName;

    private BraveConfig _Braveconfig;

    public UILabel Des;

    public UILabel MazeEnterCDCounterLabel;
    public UILabel enterTimeLeftLabel;
    public UILabel normalLabel;
    public UILabel descLabel;
    public UILabel eliteLabel;
    public UILabel EpicLabel;

    public GameObject normalLockNode;
    public GameObject eliteLockNode;
    public GameObject epicLockNode;

    /// <summary>
    /// Seconds left before the maze can be entered again. RefreshEnterCD recomputes it every second
    /// and CheckEnterStatus reads it; it is clamped so it never goes below zero.
    /// </summary>
    private int _EnterCDTimeLeft;

    /// <summary>
    /// Tier picked by the last tier click: 0 normal, 1 elite, 2 epic. It indexes levelConfigID when
    /// EnterLevel runs.
    /// </summary>
    private int m_levelNum;
    /// <summary>
    /// Level IDs for the normal, elite and epic tiers, in the order they appear in RelateLevel; all
    /// zero until SetData parses them.
    /// </summary>
    private int[] levelConfigID = new int [3];

    // Use this for initialization
    void Awake()
    {
        // Child labels and textures are resolved here so SetData can write to them as soon as the
        // object is awake.
        FindRes();
    }

    void Start()
    {
        UIEventListener.Get(MazeNomal).onClick = OnMazeNomalClicked;
        UIEventListener.Get(MazeElite).onClick = OnMazeEliteClicked;
        UIEventListener.Get(MazeEpic).onClick = OnMazeEpicClicked;

        UIEventListener.Get(BackButton).onClick = OnBackButtonClicked;

        // Starts with no delay and repeats every second, keeping _EnterCDTimeLeft and its label
        // current for CheckEnterStatus.
        InvokeRepeating("RefreshEnterCD", 0, 1);

        setPanelLabel();
        // Reads _Braveconfig, so SetData must already have run.
        setLockedState();
    }

    public void SetData(BraveConfig config)
    {
        _Braveconfig = config;

        MazeName.text = Localization.instance.Get(_Braveconfig.LevelName);

        Des.text = Localization.instance.Get(_Braveconfig.Des);

        // RelateLevel is a comma list such as "101,102,103". Entries after the third are ignored,
        // and with fewer than three entries the previous IDs (zeros at first) are kept.
        string[] strLevelConfigID = _Braveconfig.RelateLevel.Split(',');
        if (strLevelConfigID.Length >= 3)
        {
            // A bad entry stops parsing at its index. Earlier slots hold the new IDs, later slots
            // keep their old values, and an error is logged.
            try
            { 
                for (int i = 0; i < levelConfigID.Length; i++)
                {
                    levelConfigID[i] = int.Parse(strLevelConfigID[i]);
                }
            
            }
            catch (Exception e)
            {
                DebugEx.Error("BraveTable RelateLevel is error"+e.Message);
            }
            
        }
        // All three tier images get the same inset texture; each line fetches it again by name and
        // atlas.
        TextureAtlasMG.Ins.getTextureByName(_Braveconfig.InsetName, _Braveconfig.InsetAtlas).setUITexture(MazeNomaltexture);
        TextureAtlasMG.Ins.getTextureByName(_Braveconfig.InsetName, _Braveconfig.InsetAtlas).setUITexture(MazeElittexture);
        TextureAtlasMG.Ins.getTextureByName(_Braveconfig.InsetName, _Braveconfig.InsetAtlas).setUITexture(MazeEpictexture);

        // Runs after parsing so the energy labels use the newly parsed level IDs.
        UpdateMazeInfo();
    }

    void setPanelLabel()
    {
        enterTimeLeftLabel.text = Localization.instance.Get("prefabs_73_01");
        normalLabel.text = Localization.instance.Get("prefabs_73_02");
        eliteLabel.text = Localization.instance.Get("prefabs_73_03");
        EpicLabel.text = Localization.instance.Get("prefabs_73_04");
        descLabel.text = Localization.instance.Get("prefabs_73_05");
    }

    private void FindRes()
    {
        MazeNomalLaberEnergy = MazeNomal.transform.FindChild("Maze").FindChild("LabelEnergy").GetComponent<UILabel>();
        MazeEliteLaberEnergy = MazeElite.transform.FindChild("Maze").FindChild("LabelEnergy").GetComponent<UILabel>();
        MazeEpicLaberEnergy = MazeEpic.transform.FindChild("Maze").FindChild("LabelEnergy").GetComponent<UILabel>();

        MazeNomaltexture = MazeNomal.transform.FindChild("Texture").GetComponent<UITexture>();
        MazeElittexture = MazeElite.transform.FindChild("Texture").GetComponent<UITexture>();
        MazeEpictexture = MazeEpic.transform.FindChild("Texture").GetComponent<UITexture>();
    }

    void setLockedState() {
        // Reads RelateLevel again from the brave table by this config's ID instead of using
        // levelConfigID.
        string levelsString = Singleton<ConfigMG>.Ins.m_BraveTable.GetConfigByKey(_Braveconfig.ID).RelateLevel;
        string[] levels = levelsString.Split(',');

        if (levels.Length < 3)
        {
            // With fewer than three IDs the lock nodes keep whatever state the prefab gave them.
            return;
        }


        LevelConfig normalLevelConfig = Singleton<ConfigMG>.Ins.m_LevelTable.GetConfigByKey(int.Parse(levels[0]));
        LevelConfig eliteLevelConfig = Singleton<ConfigMG>.Ins.m_LevelTable.GetConfigByKey(int.Parse(levels[1]));
        LevelConfig epicLevelConfig = Singleton<ConfigMG>.Ins.m_LevelTable.GetConfigByKey(int.Parse(levels[2]));


        // A tier is locked when its LimityLevel is above the corps level. For example, limit 20
        // with corps level 15 shows the node labelled "LV 20", while equal levels unlock. The lock
        // node then gets its own click handler that pops an alert.
        if (normalLevelConfig.LimityLevel > Singleton<DataCenter>.Ins.m_PlayerData._CorpsLevel)
        {
            normalLockNode.SetActive(true);
            UIEventListener.Get(normalLockNode).onClick = normalLockNodeClick;
            normalLockNode.GetComponentInChildren<UILabel>().text = "LV " + normalLevelConfig.LimityLevel.ToString();

        }
        else
        {
            normalLockNode.SetActive(false);
        }

        if (eliteLevelConfig.LimityLevel > Singleton<DataCenter>.Ins.m_PlayerData._CorpsLevel)
        {
            eliteLockNode.SetActive(true);
            UIEventListener.Get(eliteLockNode).onClick = eliteLockNodeClick;
            eliteLockNode.GetComponentInChildren<UILabel>().text = "LV " + eliteLevelConfig.LimityLevel.ToString();
        }
        else
        {
            eliteLockNode.SetActive(false);
        }

        if (epicLevelConfig.LimityLevel > Singleton<DataCenter>.Ins.m_PlayerData._CorpsLevel)
        {
            epicLockNode.SetActive(true);
            UIEventListener.Get(epicLockNode).onClick = epicLockNodeClick;
            epicLockNode.GetComponentInChildren<UILabel>().text = "LV " + epicLevelConfig.LimityLevel.ToString();
        }
        else
        {
            epicLockNode.SetActive(false);
        }
    }

    void UpdateMazeInfo()
    {
        MazeNomalLaberEnergy.text = Singleton<ConfigMG>.Ins.m_LevelTable.GetConfigByKey(levelConfigID[0]).ItemNum.ToString();
        MazeEliteLaberEnergy.text = Singleton<ConfigMG>.Ins.m_LevelTable.GetConfigByKey(levelConfigID[1]).ItemNum.ToString();
        MazeEpicLaberEnergy.text = Singleton<ConfigMG>.Ins.m_LevelTable.GetConfigByKey(levelConfigID[2]).ItemNum.ToString();
    }

    private void RefreshEnterCD()
    {
        // Adds 60 to the stored EnterCDStamp, then subtracts the current Unix time in seconds. For
        // example, stamp 1000 and now 1030 give 1000 - 1030 + 60 = 30 seconds left; any negative
        // result becomes 0.
        _EnterCDTimeLeft = DataCenter.Ins.m_BraveMazeData
                              .barveInfos[_Braveconfig.ID].EnterCDStamp -
                          (int)UnityUtility.ConvertToUnixTimestamp(DateTime.Now) + 60;

        if (_EnterCDTimeLeft <= 0) _EnterCDTimeLeft = 0;
        

        MazeEnterCDCounterLabel.text = UnityUtility.GetFormatedTimeCountStringNoHour(_EnterCDTimeLeft);
    }

    bool CheckEnterStatus()
    {
        // Entry is allowed only once the countdown reaches zero. Otherwise an alert is queued and
        // the click is dropped.
        if (_EnterCDTimeLeft <= 0) {
            return true;
        }
        BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(
        ProvisoAlertType.kProvisoNoneAlert,
        GameAlertType.kPopNormal,
        MsgAlertType.kNone,
        new CombatEventData(210100084));
        return false;
    }

    void OnMazeNomalClicked(GameObject obj)
    {
        if (!CheckEnterStatus())
        {
            return;
        }
        OnMazeNomalSecondClicked();
    }

    /// <summary>
    /// Wired only while the tier is locked; all three lock nodes pop the same alert.
    /// </summary>
    void normalLockNodeClick(GameObject obj)
    {
        BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(
         ProvisoAlertType.kProvisoNoneAlert,
         GameAlertType.kPopNormal,
         MsgAlertType.kNone,
         new CombatEventData(210100008));
    }

    void OnMazeEliteClicked(GameObject obj)
    {
       
        if (!CheckEnterStatus())
        {
            return;
        }
        OnMazeEliteSecondClicked();
      
    }


    void eliteLockNodeClick(GameObject obj)
    {
        BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(
        ProvisoAlertType.kProvisoNoneAlert,
        GameAlertType.kPopNormal,
        MsgAlertType.kNone,
        new CombatEventData(210100008));

    }

    void OnMazeEpicClicked(GameObject obj)
    {
      
        if (!CheckEnterStatus())
        {
            return;
        }
        OnMazeEpicSecondClicked();
       
    }

    void epicLockNodeClick(GameObject obj)
    {
        BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(
        ProvisoAlertType.kProvisoNoneAlert,
        GameAlertType.kPopNormal,
        MsgAlertType.kNone,
        new CombatEventData(210100008));
    }

    void OnMazeNomalSecondClicked()
    {
        // Must be set before gotoEditHeroQueue, because EnterLevel reads it later through the
        // editor's callback.
        m_levelNum = 0;

        gotoEditHeroQueue();

    }

    void OnMazeEliteSecondClicked()
    {
        m_levelNum = 1;
        gotoEditHeroQueue();
    }


    void OnMazeEpicSecondClicked()
    {
        m_levelNum = 2;
        gotoEditHeroQueue();
    }

    void gotoEditHeroQueue()
    { 
        // The editor is looked up by its clone name straight after ShowModalUI. Its mCallback is
        // set to EnterLevel, so the level is entered only when the editor calls back.
        UiFactory.Ins.ShowModalUI(UiPrefabName.EditRoleQueuePanel, false, UIEffectType.None);
        GameObject.Find("EditRoleQueue(Clone)").GetComponent<EditRoleQueue>().mCallback = EnterLevel;
    }

    void EnterLevel()
    {
        // First publishes the chosen tier's level info, keyed by its level ID, then broadcasts the
        // start event. This way listeners know which level is selected before they are told to
        // start.
        NotificationMG.Ins.Broadcast<LevelInfo, GameObject>(AllEvent.Select_Level, DataCenter.Ins.m_LevelData.levelInfos[levelConfigID[m_levelNum]], null);

        NotificationMG.Ins.Broadcast(AllEvent.Start_Level_Btn);
    }


    bool HasHeroExpFull()
    {
        foreach (RoleData role in DataCenter.Ins.m_PlayerData.choosedRole)
        {
            int difflevel = ConfigMG.Ins.m_Setting1Table.GetConfigByKey("HeroLevel").Value;
            if (UnityUtility.GetHeroExpIsMax(role._Level, DataCenter.Ins.m_PlayerData._CorpsLevel + difflevel, role.exptub))
            {
                return true;
            }
        }
        return false;
    }


    void OnBackButtonClicked(GameObject obj)
    {
        // Closes the panel through UiFactory with no transition effect.
        UiFactory.Ins.UnshowUI(this.gameObject, UIEffectType.None);
    }


}
