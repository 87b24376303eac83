/*
 * Friend team info panel. The back button hides the panel and then calls OnFinish if one is set.
 * SetFriendUID passes the friend and the chosen hero on to the team list.
 */
using UnityEngine;

public class TeamInforPanelLogic : MonoBehaviour
{
    public TeamInforHeroInforLogic HeroInforLogic;
    public TeamInforTeamListLogic TeamListLogic;
    public GameObject BackBtn;

    /// <summary>
    /// Called after the back button has hidden the panel.
    /// </summary>
    public System.Action OnFinish;

    public UILabel fightCapacityLabel;

	void Start () 
    {
        UIEventListener.Get(BackBtn).onClick = OnBackBtnClicked;
        fightCapacityLabel.text = Localization.instance.Get("prefabs_96_01");
	}

    private void OnBackBtnClicked(GameObject obj)
    {
        UiFactory.Ins.UnshowUI(gameObject);
        if (OnFinish != null)
        {
            OnFinish();
        }
    }

    public void SetFriendUID(int UID , int selectedTeamMemberIndx, Cmd.TeamType _type)
    {
        TeamListLogic.SetFriendUID(UID,selectedTeamMemberIndx, _type);
    }
}
