/*
 * Login error popup. Its confirm button runs the optional secondconfirm callback with the popup
 * object, then closes the popup through UiFactory. The file also holds plain data holders for
 * login credentials, a logic server address, server list entries and a server count.
 */
using UnityEngine;

public class LoginErrorPop : MonoBehaviour {

    public UILabel errorNotice;

    public GameObject confirm;

    public delegate void SecondConfirm(GameObject obj);

    public SecondConfirm secondconfirm;

	// Use this for initialization
	void Start () {

        UIEventListener.Get(confirm).onClick = OnConfirmBtnClicked;
	
	}

    void OnConfirmBtnClicked(GameObject obj)
    {
        // The callback runs before the popup is unshown.
        if (secondconfirm != null)
        {
            secondconfirm(this.gameObject);
        }
        UiFactory.Ins.UnshowUI(this.gameObject,UIEffectType.None);
    }
	// Update is called once per frame
	void Update () {
	
	}
}

public class LoginInfo
{
    public int u_id = 0;
    public string session;
    public string useName = string.Empty;
    public string password = string.Empty;
    public int ticket;
    public string role_Name;
}

public class LogicSrvInfo
{
    public string logicServIP;
    public int logicServPort;
    public int logicServId;
}


public class SrvUiItem
{
    public int position;
    public int sid;
    public int state;
    public string Name;
}

public class SrvUiUtems
{
    /// <summary>
    /// The list starts out empty, not null.
    /// </summary>
    public System.Collections.Generic.List<SrvUiItem> SrvUiUtemList = new System.Collections.Generic.List<SrvUiItem>();
}

public class SrvTable
{
    public int srvNum = 0;
}
