/*
 * Shows a friend's team of up to four heroes and loads equipment for the picked one. Team lists
 * and equipment arrive as notifications after server requests, and both are cached in the friend
 * data so later views skip the request. Hero data is keyed by the hero id text followed by the
 * friend uid text, while equipment is keyed by the integer sum of the two. For example, hero 12
 * and friend 345 give "12345" and 357.
 */
using UnityEngine;
using Net;
using System.Collections.Generic;

public class TeamInforTeamListLogic : MonoBehaviour
{
    public TeamInforHeroInforLogic HeroInforLogic;
    private List<int> _TeamMemberList;
    private int _CurrentSelectedTeamMemberIndex = 0;
    private int _FriendUID;
    private RoleHeadIamgeAnimation[] _HeroHeadInfor = new RoleHeadIamgeAnimation[4];
    private GameObject[] _HeroHeadSelectedEffectGO = new GameObject[4];

    private UILabel[] _HeroLVLabel = new UILabel[4];
    // Hero id and friend uid of each equipment request still waiting for its reply, oldest first.
    private Queue<KeyValuePair<int, int>> _PendingEquipRequests = new Queue<KeyValuePair<int, int>>();
    void Start()
    {
        // Listeners are added in Start and removed only in OnDestroy, so they stay registered
        // while the object is disabled.
        Singleton<NotificationMG>.Ins.AddListener<int, List<int>>(AllEvent.Friend_Recieve_Friend_Team_List, OnRecieveFriendTeamList);
        Singleton<NotificationMG>.Ins.AddListener<Cmd.ItemList_Response>(AllEvent.Friend_Recieve_Friend_Team_Member_Infor, OnRecieveFriendTeamMemberInfor);
    }

    void OnDestroy()
    {
        Singleton<NotificationMG>.Ins.RemoveListener<Cmd.ItemList_Response>(AllEvent.Friend_Recieve_Friend_Team_Member_Infor, OnRecieveFriendTeamMemberInfor);
        Singleton<NotificationMG>.Ins.RemoveListener<int, List<int>>(AllEvent.Friend_Recieve_Friend_Team_List, OnRecieveFriendTeamList);
    }

    void OnEnable()
    {
        FindResources();
    }

    private void FindResources()
    {
        // Heads are found by the names Hero1 to Hero4. Each click goes to OnHeroSelected, which
        // reads the index back from the last character of that name.
        for (int i = 0; i < _HeroHeadInfor.Length; i++)
        {
            string heroName = "Hero" + (i + 1).ToString();
            _HeroHeadInfor[i] = transform.FindChild(heroName).GetComponent<RoleHeadIamgeAnimation>();
            _HeroHeadSelectedEffectGO[i] = _HeroHeadInfor[i].transform.FindChild("SoltShine").gameObject;
            _HeroLVLabel[i] = _HeroHeadInfor[i].transform.FindChild("LevlePanel").FindChild("Label").GetComponent<UILabel>();
            UIEventListener.Get(_HeroHeadInfor[i].gameObject).onClick = OnHeroSelected;
        }
    }

    private void FillInData()
    {
        for (int i = 0; i < _HeroHeadInfor.Length; i++)
        {
            // Heads past the team size are cleared and their level panel hidden. Their colliders
            // stay on, and OnHeroSelected ignores those clicks.
            if (i < _TeamMemberList.Count)
            {
                _HeroHeadInfor[i].transform.GetComponent<BoxCollider>().enabled = true; 
                _HeroHeadInfor[i].TypeGear = 1;
                _HeroHeadInfor[i].createItemAnimationGO(Singleton<DataCenter>.Ins.m_FriendData.m_FriendDetailedInfor[_TeamMemberList[i].ToString() + _FriendUID.ToString()]._ConfigId, Singleton<DataCenter>.Ins.m_FriendData.m_FriendDetailedInfor[_TeamMemberList[i].ToString() + _FriendUID.ToString()].GetQuality(), Singleton<DataCenter>.Ins.m_FriendData.m_FriendDetailedInfor[_TeamMemberList[i].ToString() + _FriendUID.ToString()].GetEvoloveStar());
                _HeroLVLabel[i].text = Singleton<DataCenter>.Ins.m_FriendData.m_FriendDetailedInfor[_TeamMemberList[i].ToString() + _FriendUID.ToString()]._Level.ToString();
                _HeroLVLabel[i].transform.parent.gameObject.SetActive(true);
            }
            else
            {
                _HeroHeadInfor[i].transform.GetComponent<BoxCollider>().enabled = true; 
                _HeroHeadInfor[i].ResetItemAnimationData();
                _HeroLVLabel[i].text = string.Empty;
                _HeroLVLabel[i].transform.parent.gameObject.SetActive(false);
            }
            
        }
    }

    private void CheckTeamMemberInfor(int uid)
    {
        // Without cached equipment, it sends one request per hero and friend pair and skips a pair
        // that is already waiting. With cached equipment, the hero is shown at once.
        if (!Singleton<DataCenter>.Ins.m_FriendData.m_TeamMemberEquipInfor.ContainsKey(_TeamMemberList[_CurrentSelectedTeamMemberIndex] + _FriendUID))
        {
            KeyValuePair<int, int> request = new KeyValuePair<int, int>(_TeamMemberList[_CurrentSelectedTeamMemberIndex], _FriendUID);
            if (_PendingEquipRequests.Contains(request))
            {
                return;
            }
            _PendingEquipRequests.Enqueue(request);
            Cmd.HeroIdx_Request info = new Cmd.HeroIdx_Request();
            info.herotid = _TeamMemberList[_CurrentSelectedTeamMemberIndex];
            // The request uses the uid argument, while the cache and the queue use _FriendUID.
            // Both callers here pass the current friend uid.
            info.uid = uid;
            BaseMonoMG<NetMG>.Ins.SendToMainSrv<Cmd.HeroIdx_Request>(NetProtocol.CP_HERO_ITEMS, info);
        }
        else
        {
            SetHeroSelected();
        }
    }

    private void SetHeroSelected()
    {
        // Turns on the shine of the selected head only, then refreshes the hero panel with that
        // hero's data and cached equipment, which must already be present.
        for (int i = 0; i < _HeroHeadSelectedEffectGO.Length; i++)
        {
            if (i == _CurrentSelectedTeamMemberIndex)
            {
                _HeroHeadSelectedEffectGO[i].SetActive(true);
                RoleData roleData = Singleton<DataCenter>.Ins.m_FriendData.m_FriendDetailedInfor[_TeamMemberList[i].ToString() + _FriendUID.ToString()];
                Cmd.ItemList_Response equipList = Singleton<DataCenter>.Ins.m_FriendData.m_TeamMemberEquipInfor[_TeamMemberList[_CurrentSelectedTeamMemberIndex] + _FriendUID];
                HeroInforLogic.RefreshHeroInforWithData(roleData, equipList);
            }
            else
            {
                _HeroHeadSelectedEffectGO[i].SetActive(false);
            }
        }
    }
    private void OnHeroSelected(GameObject obj)
    {
        char[] charList = obj.name.ToCharArray();
        int selectIndx = int.Parse(charList[charList.Length - 1].ToString()) - 1;//the last digit of the name tells which picture is picked
        // A head beyond the team size is ignored. For example, Hero4 with three members gives
        // index 3.
        if (selectIndx >= _TeamMemberList.Count)
        {
            return;
        }

        _CurrentSelectedTeamMemberIndex = selectIndx;
        CheckTeamMemberInfor(_FriendUID);
    }

    private void OnRecieveFriendTeamList(int uid, List<int> teamList)
    {
        _FriendUID = uid;
        // Only the first list for a friend is cached; later lists for the same friend are shown
        // but do not replace it.
        if (!Singleton<DataCenter>.Ins.m_FriendData.m_FriendTeamList.ContainsKey(_FriendUID))
        {
            Singleton<DataCenter>.Ins.m_FriendData.m_FriendTeamList.Add(_FriendUID, teamList);
        }
        
        _TeamMemberList = teamList;
        // An empty team leaves the heads as they were and requests nothing.
        if (_TeamMemberList.Count == 0)
        {
            return;
        }
        FillInData();
        CheckTeamMemberInfor(uid);
    }

    private void OnRecieveFriendTeamMemberInfor(Cmd.ItemList_Response equipList)
    {
        // Takes the hero of the oldest pending request, as replies arrive in request order.
        int heroId = _TeamMemberList[_CurrentSelectedTeamMemberIndex];
        int friendUID = _FriendUID;
        if (_PendingEquipRequests.Count > 0)
        {
            KeyValuePair<int, int> pending = _PendingEquipRequests.Dequeue();
            heroId = pending.Key;
            friendUID = pending.Value;
        }
        // If nothing is pending, the reply is taken as belonging to the selected hero.
        RoleData _roleData = Singleton<DataCenter>.Ins.m_FriendData.m_FriendDetailedInfor[heroId.ToString() + friendUID.ToString()];
        Singleton<GlobalMG>.Ins.m_PlayDataController.InitHeroEquipment(_roleData, equipList);

        Singleton<DataCenter>.Ins.m_FriendData.m_TeamMemberEquipInfor.Add(heroId + friendUID, equipList);
        // The panel refreshes only when the reply is for the hero still selected; replies for
        // heroes picked earlier are only cached.
        if (heroId == _TeamMemberList[_CurrentSelectedTeamMemberIndex] && friendUID == _FriendUID)
        {
            SetHeroSelected();
        }
    }

    public void SetFriendUID(int UID, int selectedTeamMenberIndx, Cmd.TeamType _type = Cmd.TeamType.DefenseTeam)
    {
        _CurrentSelectedTeamMemberIndex = selectedTeamMenberIndx;
        _FriendUID = UID;
        // A cached team list is shown at once. Otherwise the team is requested and shown when the
        // list notification arrives. Arena groups also call setMark, and every other type asks for
        // the defense team.
        if (Singleton<DataCenter>.Ins.m_FriendData.m_FriendTeamList.ContainsKey(UID))
        {
            List<int> teamList = Singleton<DataCenter>.Ins.m_FriendData.m_FriendTeamList[UID];
            OnRecieveFriendTeamList(UID, teamList);
        }
        else
        {
            if (_type == Cmd.TeamType.ArenaGroup)
            {
                Cmd.GetTeam_Request sendInfo = new Cmd.GetTeam_Request();
                sendInfo.uid = UID;
                sendInfo.type = Cmd.TeamType.ArenaGroup;
                BaseMonoMG<NetMG>.Ins.SendToMainSrv<Cmd.GetTeam_Request>(NetProtocol.CP_TEAM_HEROS, sendInfo);

                CP_TEAM_HEROS_Handler.setMark();
            }
            else
            {
                Cmd.GetTeam_Request sendInfo = new Cmd.GetTeam_Request();
                sendInfo.uid = UID;
                sendInfo.type = Cmd.TeamType.DefenseTeam;
                BaseMonoMG<NetMG>.Ins.SendToMainSrv<Cmd.GetTeam_Request>(NetProtocol.CP_TEAM_HEROS, sendInfo);
            }
        }
    }
}
