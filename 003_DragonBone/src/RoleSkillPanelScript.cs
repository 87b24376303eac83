/*
 * Shows the skill panel for one chosen role: it instantiates one of three skill prefabs according
 * to the role's _Stage, replacing the previous instance whenever Select_Hero is broadcast.
 */
using UnityEngine;

public class RoleSkillPanelScript : MonoBehaviour
{
    GameObject RoleSkill;

    public GameObject RoleSkill1;
    public GameObject RoleSkill2;
    public GameObject RoleSkill3;
 
	

    void Awake()
    {

        // The int payload is used as an index into choosedRole; Awake builds the panel for index 0
        // right away.
        Singleton<NotificationMG>.Ins.AddListener<int>(AllEvent.Select_Hero, UpdatePrefabFromSelectHeroIndex);
        UpdatePrefabFromSelectHeroIndex(0);

    }
    void Update()
    { 
       
    }
 
    void SendSelectSkillInfotToSrv(int heroIndex)
    {
    }

    void UpdatePrefabFromSelectHeroIndex(int heroIndex)
    {
        if (RoleSkill != null)
        {
            GameObject.Destroy(RoleSkill);
        }


        RoleData roleData = Singleton<DataCenter>.Ins.m_PlayerData.choosedRole[heroIndex];

        // Stages 0, 1 and 2 pick RoleSkill1, RoleSkill2 and RoleSkill3, and the new child is then
        // moved to z -1.
        if (roleData._Stage == 0)
        {
            RoleSkill = (GameObject)NGUITools.AddChild(gameObject, RoleSkill1);
        }
        else if (roleData._Stage == 1)
        {
            RoleSkill = (GameObject)NGUITools.AddChild(gameObject, RoleSkill2);
        }
        else if (roleData._Stage == 2)
        {
            RoleSkill = (GameObject)NGUITools.AddChild(gameObject, RoleSkill3);
        }
        RoleSkill.transform.localPosition = new Vector3(RoleSkill.transform.localPosition.x, RoleSkill.transform.localPosition.y, -1f);
    }

   
    void OnDestroy()
    {
        Singleton<NotificationMG>.Ins.RemoveListener<int>(AllEvent.Select_Hero, UpdatePrefabFromSelectHeroIndex);
    }
}
