/*
 * Keeps one role selected among ListRoles: on each Role_Select_Panel_OnSelect notification it
 * calls NeedUnSelect on every other listed role, then NeedSelect on the sender. The listener is
 * added in Awake and removed in OnDestroy.
 */
using System.Collections.Generic;
using UnityEngine;
using Cmd;


public class RoleSelectControlScript:MonoBehaviour
{
	public List<RoleSelectRoleScript> ListRoles;
	
	void Awake()
	{
		Singleton<NotificationMG>.Ins.AddListener<RoleSelectRoleScript>(AllEvent.Role_Select_Panel_OnSelect, _OnSelectOneRole);
	}

	void OnDestroy()
	{
		Singleton<NotificationMG>.Ins.RemoveListener<RoleSelectRoleScript>(AllEvent.Role_Select_Panel_OnSelect, _OnSelectOneRole);
	}

	void _OnSelectOneRole(RoleSelectRoleScript roleSc)
	{
		ListRoles.FindAll(
			(oneRole) =>
			{
				if(oneRole == roleSc)return false;
				return true;
			}
			).
		ForEach(
			(UnSelectRole)=>
			{
				UnSelectRole.NeedUnSelect();
			});
		roleSc.NeedSelect();
	}
};
