/*
 * Talk bubble that fades its UIPanel alpha from 0 to 1 over 0.3 seconds with HOTween, then waits
 * for a Dialog_Finish carrying its own dialgid to unsubscribe and destroy itself.
 */
using UnityEngine;

public class LevelTalkNormalPanelScript : MonoBehaviour 
{
	public GameObject goSprite;

	public int dialgid;
	
	public void OnFinishShow()
	{

	}
	
	public void display()
	{
		Singleton<NotificationMG>.Ins.AddListener<int>(AllEvent.Dialog_Finish, _shouldHide);

        UIPanel panel = GetComponent<UIPanel>();

        panel.alpha = 0f;

        Holoville.HOTween.HOTween.To(panel, 0.3f,
            new Holoville.HOTween.TweenParms()
            .Prop("alpha", 1)
            .OnComplete(OnFinishShow)); 



	}

	void _shouldHide(int dialogid)
	{
		if(dialogid == dialgid)
		{
			Singleton<NotificationMG>.Ins.RemoveListener<int>(AllEvent.Dialog_Finish, _shouldHide);
			GameObject.Destroy(this.gameObject);
		}
	}
}
