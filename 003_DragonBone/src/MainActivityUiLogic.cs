/*
 * Runs the main-screen activity buttons, wiring each one to open its panel or send its request.
 * The sign-in glow shows while any sign entry has state 2. The first-charge button shows when
 * activity 170000001 is not posting-active and hides once that activity's award succeeds. The
 * world-boss entry is toggled every frame from the boss time window. The last instance to wake is
 * stored in the static s_Instance, and two notifications are registered in Awake and removed in
 * OnDestroy.
 */
using UnityEngine;
using Cmd;
using Net;

public class MainActivityUiLogic : MonoBehaviour {

    public GameObject BtnEveryDaySign;
    public GameObject FirstChargeAward;
    public GameObject BtnActivityNotice;
    public GameObject WorldBossKey;
    public GameObject ChargeButton;
    public GameObject NextOpenSystem;
    /// <summary>
    /// Static, so once the notice button has been clicked its effect also stays off for later
    /// instances.
    /// </summary>
    private static bool hasClicked = false;
    private GameObject Effect;

    public static MainActivityUiLogic s_Instance = null;
    void Awake()
    {
        s_Instance = this;
        Singleton<NotificationMG>.Ins.AddListener<int>(AllEvent.Get_Activity_Award_Success, OnGetActivityAwardSuccess);
        Singleton<NotificationMG>.Ins.AddListener(AllEvent.Next_Open_System_Update, RefreshNextOpenSystemBtn);

        // Looked up once by path; if the child is missing, this line throws here rather than at
        // refresh time.
        Effect = transform.FindChild("OffSet/BtnEveryDaySign/Effect").gameObject;
    }

    void OnDestroy()
    {
        Singleton<NotificationMG>.Ins.RemoveListener<int>(AllEvent.Get_Activity_Award_Success, OnGetActivityAwardSuccess);
        Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Next_Open_System_Update, RefreshNextOpenSystemBtn);
    }

    void Start()
    {
        UIEventListener.Get(BtnEveryDaySign).onClick = OnBtnEveryDaySignClick;
        UIEventListener.Get(FirstChargeAward).onClick = OnFirstChargeAwardClick;
        UIEventListener.Get(BtnActivityNotice).onClick = OnBtnActivityNoticeClick;
        UIEventListener.Get(WorldBossKey).onClick = OnWorldBossKeyClick;
        UIEventListener.Get(ChargeButton).onClick = OnChargeButtonClick;
        UIEventListener.Get(NextOpenSystem).onClick = OnNextOpenSystemClick;
 
        OnRefreshUi();
        RefreshNextOpenSystemBtn();

        ActivityConfig ac = Singleton<ConfigMG>.Ins.m_ActivityTable.GetConfigByKey(170000001);
        if(!BenefitActivityData.IsPostingActive(ac))
        {
            FirstChargeAward.SetActive(true);
        }
        else
        {
            FirstChargeAward.SetActive(false);
        }

        if (!hasClicked)
        {
            transform.FindChild("OffSet/BtnActivityNotice/Effect").gameObject.SetActive(true);
        }
        else
        {
            transform.FindChild("OffSet/BtnActivityNotice/Effect").gameObject.SetActive(false);
        }
        setBtnNoticeRedPointState();
    }

    private void OnBtnEveryDaySignClick(GameObject obj)
    {
        GameObject go = UiFactory.Ins.ShowModalUI(UiPrefabName.SignInPanel, false, UIEffectType.PopOut);
        // Hands OnRefreshUi to the sign panel through m_SignRefreshDele, so that panel can call it
        // to recompute the glow.
        go.GetComponent<SignInPanelLogic>().m_SignRefreshDele = OnRefreshUi;
    }

    private void OnFirstChargeAwardClick(GameObject obj)
    {
        UiFactory.Ins.ShowModalUI(UiPrefabName.FirstChargeActivityPanel, false, UIEffectType.PopOut);
    }

    private void OnChargeButtonClick(GameObject obj)
    {
        UiFactory.Ins.ShowUI(UiPrefabName.ChargePanel, true, true, UIEffectType.SwitchIn, true);
    }

    private void OnNextOpenSystemClick(GameObject obj)
    {
        UiFactory.Ins.ShowModalUI(UiPrefabName.NextOpenSystemPanel, false, UIEffectType.None);
    }

    private void OnBtnActivityNoticeClick(GameObject obj)
    {
        MoreMessageSpin.Ins.Show();
        // Shows a spinner and requests the new activity list. The effect is turned off and
        // hasClicked is set at once, before any reply arrives.
        BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>(NetProtocol.CP_LOAD_NEW_ACTIVITY,0);
        hasClicked = true;
        transform.FindChild("OffSet/BtnActivityNotice/Effect").gameObject.SetActive(false);
    }

    private void OnWorldBossKeyClick(GameObject obj)
    {
        if(Singleton<SystemMG>.Ins.GetSystemIfOpen(MaimSceneMenuType.WorldBoss))
        {
            Singleton<WorldBossMG>.Ins.ShowWorldBossPanel();
        }
    }

    void OnGetActivityAwardSuccess(int actid)
    {
        if (actid == 170000001)
        {
            FirstChargeAward.SetActive(false);
        }
    }

    public void setBtnNoticeRedPointState()
    {
        // Red point visibility follows NewActivityMG; the overload below sets it directly.
        if (!Singleton<NewActivityMG>.Ins.hasCompletelyNewActivity())
        {
            BtnActivityNotice.transform.FindChild("RedPointSprite").gameObject.SetActive(false);
        }
        else
        {
            BtnActivityNotice.transform.FindChild("RedPointSprite").gameObject.SetActive(true);
        }
    }
    public void setBtnNoticeRedPointState(bool isShow)
    {
        BtnActivityNotice.transform.FindChild("RedPointSprite").gameObject.SetActive(isShow);
    }
    
    void OnRefreshUi()
    {
        // Without sign data the glow is left unchanged.
        if (null == Singleton<DataCenter>.Ins.m_SignListData)
        {
            DebugEx.Error("DataCenter.Ins.m_SignListData is null");
            return;
        }
        // Returns on the first entry with state 2, so the glow is on if any entry has that state
        // and off otherwise.
        foreach (var s in Singleton<DataCenter>.Ins.m_SignListData.list)
        {
            if (s.state == 2)
            {
                Effect.SetActive(true);
                return;
            }
        }
        Effect.SetActive(false);
    }

    void RefreshNextOpenSystemBtn()
    {
        if (Singleton<DataCenter>.Ins.m_NextOpendSystemData == null)
        {
            DebugEx.Info("RefreshNextOpenSystemBtn .........");
            NextOpenSystem.SetActive(false);
            return;
        }

        // Only refreshes a button that is already visible. This method never activates the button,
        // so once it is hidden here it stays hidden.
        if (!NextOpenSystem.activeSelf)
            return;

        MercenaryConfig info = Singleton<DataCenter>.Ins.m_NextOpendSystemData;
        NextOpenSystem.GetComponentInChildren<UILabel>().text = Localization.instance.Get(info.SystemName);
        TexTexture tex = TextureAtlasMG.Ins.getTextureByName(info.SystemIconName, info.SystemIconAtlas);
        // The icon is applied only when the atlas lookup finds it; otherwise the old texture
        // stays.
        if (tex != null)
        {
            tex.setUITexture(NextOpenSystem.GetComponentInChildren<UITexture>());
        }
    }

	// Update is called once per frame

    void Update()
    {
      // Checked every frame. Example with starttime 100 and endtime 200: at 150 the key shows, and
      // at 201 or 202 it hides. At 203, if the key is still shown, the boss info is cleared, a new
      // start time is queried and the key hides; the null check then skips later frames. If the
      // key was already hidden by then, the info is not cleared.
      if (Singleton<DataCenter>.Ins.m_WorldBossData.m_WorldBossInfo == null)
            return;
      int now = TimeMG.Instance().getCurrentTime();
      if (now> Singleton<DataCenter>.Ins.m_WorldBossData.m_WorldBossInfo.endtime+2)
      {
          if (WorldBossKey.activeSelf == true)
          {
              Singleton<DataCenter>.Ins.m_WorldBossData.m_WorldBossInfo = null;
              Singleton<WorldBossMG>.Ins.QueryStartTime();
              WorldBossKey.SetActive(false);
          }
      }
      else
      {
          if (now >= Singleton<DataCenter>.Ins.m_WorldBossData.m_WorldBossInfo.starttime && now <= Singleton<DataCenter>.Ins.m_WorldBossData.m_WorldBossInfo.endtime)
          {            
              WorldBossKey.SetActive(true);
          }
          else
          {
              WorldBossKey.SetActive(false);
          }
      }            
    }
   
}
