/*
 * Represents a contact entry. On click it calls its callback with the stored uid and name, plays a
 * button sound, and destroys its grandparent object. Start subscribes the callback to the
 * CheckPrivateMsgTag method of the object named "ChatArea".
 */
using UnityEngine;

public class ContactItemUILogic : MonoBehaviour {
	
	public delegate void OnItemClicked(int friendUID, string friendName);
	int _friendUID;
	string _friendName;
	UILabel _friendNameLable;
	
	
	public OnItemClicked OnItemClickedCallback;
	
	// Use this for initialization
	void Start () {
		OnItemClickedCallback += GameObject.Find ("ChatArea").GetComponent<ChatAreaUILogic>().CheckPrivateMsgTag;
	}
	
	void OnClick()
	{
		if (OnItemClickedCallback!=null) 
		{
			OnItemClickedCallback(_friendUID, _friendName);
		}
		
		SoundManager.Ins.PlayAudio("Wave/Sound/sound_button.wav",false);
		Destroy(transform.parent.parent.gameObject);
	}
	
	public void SetData(int friendUID, string friendName, TalkLocalType talkLocalType)
	{
		
		_friendUID = friendUID;
		_friendName = friendName;
		// Finds the child named "Label" each time data is set.
		_friendNameLable = transform.FindChild("Label").GetComponent<UILabel>();
		_friendNameLable.text = _friendName;
	}
}
