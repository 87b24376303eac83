/*
 * Lets the player pick one of four starting heroes. All four buttons share OnRoleSelectClicked,
 * which matches the clicked object to a button, sends a CP_CREATE_HERO request with that button's
 * template id and records the choice in the shared hero-employ data.
 */
using UnityEngine;

public class RoleSelect : MonoBehaviour {
    public GameObject role_1;
    public GameObject role_2;
    public GameObject role_3;
    public GameObject role_4;

	// Use this for initialization
	void Start () {
        UIEventListener.Get(role_1).onClick = this.OnRoleSelectClicked;
        UIEventListener.Get(role_2).onClick = this.OnRoleSelectClicked;
        UIEventListener.Get(role_3).onClick = this.OnRoleSelectClicked;
        UIEventListener.Get(role_4).onClick = this.OnRoleSelectClicked;
    }
	
	// Update is called once per frame
	void Update () {
	
	}


    void OnRoleSelectClicked(GameObject obj)
    {
        Cmd.CreateHero_Request request = new Cmd.CreateHero_Request();
        // selectHero records the button's position, 1 to 4, not the template id. An object that
        // matches none of the four buttons sends nothing.
        if (obj == role_1)
        {
            request.templateidx = 100100001;
            BaseMonoMG<NetMG>.Ins.SendToMainSrv(Net.NetProtocol.CP_CREATE_HERO, request);
            // The choice is recorded right after the request is sent, not when the server replies.
            Singleton<DataCenter>.Ins.mGameHeroEmployUiData.selectHero = 1;

        }
        else if (obj == role_2)
        {
            request.templateidx = 100100002;
            BaseMonoMG<NetMG>.Ins.SendToMainSrv(Net.NetProtocol.CP_CREATE_HERO, request);
            Singleton<DataCenter>.Ins.mGameHeroEmployUiData.selectHero = 2;
        }
        else if (obj == role_3)
        {
            //请求英雄
            request.templateidx = 100100004;
            BaseMonoMG<NetMG>.Ins.SendToMainSrv(Net.NetProtocol.CP_CREATE_HERO, request);
            Singleton<DataCenter>.Ins.mGameHeroEmployUiData.selectHero = 3;
        }
        else if (obj == role_4)
        {
            request.templateidx = 100100003;
            BaseMonoMG<NetMG>.Ins.SendToMainSrv(Net.NetProtocol.CP_CREATE_HERO, request);
            Singleton<DataCenter>.Ins.mGameHeroEmployUiData.selectHero = 4;
        }

    }
}
