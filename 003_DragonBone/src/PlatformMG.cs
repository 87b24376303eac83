/*
 * Coordinates platform SDK components from one persistent manager. IntializePlatformMG creates up
 * to three PlatformBaseInterface components by type name: m_Base, m_GPBase, and m_FBBase, whose
 * type comes from ReadPlatformStr. Most coroutine methods forward a request to one of them. When a
 * PlateformResult comes back, they yield every frame until its isDown flag is set, so a caller can
 * yield on them to wait for completion. IntializePlatformMG must run before the other calls, which
 * check or use those fields.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

#endregion

/// <summary>
/// 支持多平台的类 Platfrom Manage
/// </summary>
public class PlatformMG : MonoBehaviour
{
   
    /// <summary>
    /// Created lazily on a persistent GameObject. Awake runs during AddComponent, so the helper
    /// components exist before Ins returns.
    /// </summary>
    public static PlatformMG Ins
    {
        get
        {
            if (m_Instance == null)
            {
                var go = new GameObject("Platform MG");
                DontDestroyOnLoad(go);
                m_Instance = go.AddComponent<PlatformMG>();
            }

            return m_Instance;
        }
    }

    /// <summary>
    /// Runs only when m_Base exists. It passes the platform string to the login manager, then
    /// initializes m_FBBase and then m_GPBase, waiting for each to finish before starting the next.
    /// </summary>
    public IEnumerator InitializePlatform()
    {
        if (m_Base != null)
        {
            Singleton<GlobalMG>.Ins.m_IThirdPlatformLoginMG.SetPidAndSrvAdressInit(ReadPlatformStr());
            PlateformResult pr = null;
            pr = m_FBBase.InitializePlatform();

            if (pr != null)
                while (pr.isDown == false)
                    yield return null;

            pr = m_GPBase.InitializePlatform();

            if (pr != null)
                while (pr.isDown == false)
                    yield return null;
        }
    }

    /// <summary>
    /// LoginMode.Facebook sends the login to m_FBBase; every other mode, including the default
    /// Game, uses m_Base.
    /// </summary>
    public IEnumerator LoginToPlatform(LoginMode mode = LoginMode.Game)
    {
        DebugEx.Info("PlatformMG LoginToPlatform!");

        if (m_Base != null)
        {
            DebugEx.Info("Facebook init!");
            PlateformResult pr = null;
            switch (mode)
            {
                case LoginMode.Facebook:
                    pr = m_FBBase.LoginToPlatform();
                    break;
                default:
                    pr = m_Base.LoginToPlatform();
                    break;
            }

            if (pr != null)
                while (pr.isDown == false)
                    yield return null;
        }
    }

    public IEnumerator GetSkuDetail()
    {
        // Requests details for the charge ids in DataCenter's m_GPChargeIdList through m_GPBase.
        PlateformResult getSkuPtr = m_GPBase.GetSkuDetail(Singleton<DataCenter>.Ins.m_GPChargeIdList);

        if (getSkuPtr != null)
            while (getSkuPtr.isDown == false)
                yield return null;
    }

    public IEnumerator Logout()
    {
        // The spinner is shown even when m_Base is null.
        MoreMessageSpin.Ins.Show();
        if (m_Base != null)
        {
            PlateformResult pr = m_Base.Logout();

            if (pr != null)
                while (pr.isDown == false)
                    yield return null;
        }
    }

    public IEnumerator EnterPause()
    {
        if (m_Base != null)
        {
            PlateformResult pr = m_Base.EnterPause();
            if (pr != null)
                while (pr.isDown == false)
                    yield return null;
        }
    }

    public IEnumerator GetUserInfo()
    {
        yield return null;
    }

    public IEnumerator PurchaseAsyn(object data)
    {
        PlateformResult pr = m_GPBase.PurchaseAsyn(data);
        if (pr != null)
            while (pr.isDown == false)
                yield return null;
    }

    /// <summary>
    /// Adds LoginDataMG and PaymentDataMG to the manager's own GameObject and keeps the
    /// PaymentDataMG reference.
    /// </summary>
    private void Awake()
    {
        gameObject.AddComponent<LoginDataMG>();
        m_PaymentDataMGInstance = gameObject.AddComponent<PaymentDataMG>();
    }

    private void OnDestroy()
    {
    }

    private void ListenConnect(object _Obj)
    {
        // Unsubscribes itself, so each subscription reacts to at most one EndConnect event.
        EventMG.NetEvent.DelFunc(NetEventType.EndConnect, ListenConnect);
    }

    /// <summary>
    /// Cache for ReadPlatformStr; an empty value means the string has not been resolved yet.
    /// </summary>
    public static string platformString = string.Empty;


    void Update()
    {
        // In Unity, Escape is also the Android back button. Pressing it hides both spinners and
        // asks m_Base to quit.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            MoreMessageSpin.Ins.Hide();
            LoadingSpin.Ins.SetMode(NetBusyMsgStyle.Hide);
            AppliconQuit();
        }
    }


    #region 以下为插件代码

    //静态PlatformMG对象

    private static PlatformMG m_Instance;

    private PlatformBaseInterface m_Base;
    private PlatformBaseInterface m_GPBase;
    private PlatformBaseInterface m_FBBase;

    public PaymentDataMG m_PaymentDataMGInstance;

    public void IntializePlatformMG()
    {
        // Each SDK object is looked up by name first. A component is added only when no GameObject
        // with that name exists. If one already exists, this call does not set the field.
        string strDorleza = "LibDorlezaSDKInterface";
        GameObject objDorleza = GameObject.Find(strDorleza);

        if (objDorleza == null)
        {
            objDorleza = new GameObject(strDorleza);

            // AddComponent(string) resolves the component type from its name, and the result is
            // cast to PlatformBaseInterface.
            m_Base = objDorleza.AddComponent(strDorleza) as PlatformBaseInterface;
            DontDestroyOnLoad(m_Base);
            objDorleza.transform.parent = transform;
        }
        string strGP = "LibGooglePlaySDKInterface";
        GameObject objCP = GameObject.Find(strGP);

        if (objCP == null)
        {
            objCP = new GameObject(strGP);

            m_GPBase = objCP.AddComponent(strGP) as PlatformBaseInterface;
            DontDestroyOnLoad(m_GPBase);

            objCP.transform.parent = transform;
        }

        string strFB = ReadPlatformStr();
        // The default PlatformBaseInterface is used as is. Any other name is wrapped, so a
        // platform string Abc gives the type name LibAbcInterface.
        if (strFB != "PlatformBaseInterface")
        {
            strFB = "Lib" + strFB + "Interface";
        }
        GameObject objFB = GameObject.Find(strFB);

        if (objFB == null)
        {
            objFB = new GameObject(strFB);

            m_FBBase = objFB.AddComponent(strFB) as PlatformBaseInterface;
            DontDestroyOnLoad(m_FBBase);

            objFB.transform.parent = transform;
        }
    }

    /// <summary>
    /// 读取第三方平台名与外部大版本号字符串
    /// </summary>
    /// <returns>The platform string.</returns>
    public static string ReadPlatformStr()
    {
        string strPlatform = "PlatformBaseInterface";
        // Checks the cached platformString first. Next it tries the Resources text asset
        // platformStr, keeping only the text before the first '|', so Abc|2 gives Abc. Otherwise
        // it falls back to the default, which is cached as well.
        if (platformString != string.Empty)
        {
            strPlatform = platformString;
        }
        else if (Resources.Load("platformStr") != null)
        {
            strPlatform = Resources.Load("platformStr").ToString();
            var strs = strPlatform.Split('|');
            strPlatform = platformString = strs[0];
        }
        else
        {
            platformString = strPlatform;
        }

        return strPlatform;
    }


    #region Public Method

    public void ShowToolBar()
    {
        if (m_Base != null)
            m_Base.ShowToolBar();
    }


    /// <summary>
    /// Returns null when m_Base is absent, as getPlatformSpecialStr and the URL getters do.
    /// </summary>
    public GameObject ShowThirdPlatTool()
    {
        if (m_Base != null)
        {
            return m_Base.ShowThirdPlatTool();
        }

        return null;
    }

    public void CommitGameInfoToPlatform()
    {
        if (m_Base != null)
        {
            m_Base.CommitGameInfoToPlatform();
        }
    }

    public void HideToolBar()
    {
        if (m_Base != null)
            m_Base.HideToolBar();
    }
    public void PlatformLogout()
    {
        SetPanelLogic.PlayerLogOut();
    }

    public string getPlatformSpecialStr()
    {
        if (m_Base != null)
        {
            return m_Base.getThePlatformSpecialStr();
        }

        return null;
    }

    /// <summary>
    /// Updatas the resource URL.
    /// </summary>
    /// <returns>The resource URL.</returns>
    public string GetUpdataResourceUrl()
    {
        if (m_Base != null)
        {
            // Forwards to m_Base; returns null when no m_Base component was created.
            return m_Base.GetUpdataResourceUrl();
        }
        return null;
    }

    /// <summary>
    /// Gets the new version URL.
    /// </summary>
    /// <returns>The new version URL.</returns>
    public string GetNewVersionUrl()
    {
        if (m_Base != null)
        {
            return m_Base.GetNewVersionUrl();
        }
        return null;
    }

    /// <summary>
    /// With no m_Base, auto login is reported as true.
    /// </summary>
    public bool GetIfAutoLoginSdk()
    {
        if (m_Base != null)
        {
            return m_Base.isAutoLogin;
        }
        return true;
    }

    public void AppliconQuit()
    {
        if (m_Base != null)
            m_Base.AppliconQuit();
    }
    /// <summary>
    /// The main activity. C# invoking Java static method
    /// </summary>
    /// <returns>The main activity.</returns>
    public AndroidJavaObject mainActivity()
    {
        // Calls m_GPBase without a null check, so IntializePlatformMG must have created it first.
        return m_GPBase.mainActivity();
    }

    #endregion

    #endregion
}
