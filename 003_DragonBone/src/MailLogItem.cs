/*
 * A row for a log entry with an add-friend button. A click notifies the onItemSelected listener,
 * if one is set, and asks the friend controller to add FrinedUid.
 */
using UnityEngine;
using Cmd;

public class MailLogItem : MonoBehaviour
{
  
    public UILabel messageLaber;
    public UILabel nameLaber;
    public UILabel timeLaber;
    public GameObject addFriendBtn;
    public int FrinedUid;
    public OnItemSelected onItemSelected;
    public string emailidx;
    
    void Start()
    {
        UIEventListener.Get(addFriendBtn).onClick = OnAddFriendBtn;
    }

    void OnAddFriend()
    {
    }

    private void OnAddFriendBtn(GameObject obj)
    {
        // A zero uid means there is no friend to add, so neither the listener nor the request
        // runs.
        if (FrinedUid == 0)
        {
            return;
        }
        if (onItemSelected != null)
        {
            onItemSelected.Invoke(this);
        }
        GlobalMG.Ins.m_FriendController.AddNewFriend(FrinedUid, new FriendAddSuccessCallBack(OnAddFriend));
    }
    public delegate void OnItemSelected(MailLogItem slot);
  }
