/*
 * One row of the server list: SetSrvData shows the server's name and a localized state, and a
 * click is passed to whichever handler is set in m_OnSrvItemClickDele.
 */
using UnityEngine;
using Cmd;

public class SrvItemSolt : MonoBehaviour {
	
	private SrvItemUiScript ItemsSource;
	public int index;
	public UILabel laber;
    public UILabel state;

    public OnSrvItemClick m_OnSrvItemClickDele;

    public Cmd.Balance_Reponse.Server currentSrvData;

    private string m_color;

	// Use this for initialization
	void Start () {
		
	}
	
    public void SetSrvData(Cmd.Balance_Reponse.Server data)
    {
        currentSrvData = data;

        // States 0 and 1 each have their own colour and text; every other value shares a third.
        // Names are wrapped in NGUI colour markup closed by "[-]".
        switch (data.state)
        {
            case 0:
                laber.text = "[7e7e7e]" + data.name + "[-]";
                state.text = Localization.instance.Get("ServerState_003");
                break;
            case 1:
                laber.text = "[89E100]" + data.name + "[-]";
                state.text = Localization.instance.Get("ServerState_001");
                break;
            default:
                laber.text = "[F74301]" + data.name + "[-]";
                state.text = Localization.instance.Get("ServerState_002");
                break;
        }
    }

    void OnClick()
    {
        // Clicks are dropped while no handler is set.
        if (m_OnSrvItemClickDele != null) m_OnSrvItemClickDele(this);
    }

	// Update is called once per frame
	void Update () {
	}

    /// <summary>
    /// Receives the clicked slot, so the handler can read its index or currentSrvData.
    /// </summary>
    public delegate void OnSrvItemClick(SrvItemSolt slot);
}
