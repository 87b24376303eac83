/*
 * Bridges combat logic and the UI by turning logic events into UI events sent with
 * SendEventToCombat, which CombatUICreator handles. Deaths hide the HUD and unselect the role,
 * dialogs disable the role controller until UI_Fini_Dialog re-enables it, and countdown events
 * pass through unchanged.
 */
using UnityEngine;

public class CombatUILogic : iCombatLogic
{
	/// <summary>
	/// Reuses a scene object named CombatUILogic if present, but AddComponent attaches a new
	/// CombatUILogic on every call.
	/// </summary>
	public static CombatUILogic CreateActorLogic()
	{
        GameObject obj = GameObject.Find("CombatUILogic");
        if (obj == null)
        {
            obj = new GameObject("CombatUILogic");
        }
		CombatUILogic logic = obj.AddComponent<CombatUILogic>();
		return logic;
	}

    public void refreshActorHud(int uid)
    {
        SendEventToCombat(CombatEvent.UI_Show_Hud, uid);
    }

    public void showCombatText(int uid, string text, CombatTextType type, EHeroAttackCombatTextType eHeroAttackCombatTextType = EHeroAttackCombatTextType.EN_HACTT_Normal)
    {
        // The payload order type, text, subtype is what the creator reads as first, second and
        // third object.
        SendEventToCombat(CombatEvent.UI_Show_Combat_Text, uid, new CombatEventData(type, text, eHeroAttackCombatTextType));
    }

    public override bool OnRecvEvent(CombatEvent eventName, int targetid, object data, delEventFinished onfinish = null)
    {
        switch (eventName)
        {
            case CombatEvent.Actor_Action_Die:
                SendEventToCombat(CombatEvent.UI_Hide_Hud_By_Death, targetid);
                SendEventToCombat(CombatEvent.Role_Controller_Role_Unselected, targetid);

                break;
            case CombatEvent.Actor_Action_Revive:
                SendEventToCombat(CombatEvent.UI_Show_Hud_By_Revive, targetid);
                break;
            case CombatEvent.UI_Show_Dialog:
                SendEventToCombat(CombatEvent.Role_Controller_Disable, 0);
                SendEventToCombat(eventName, 0, data);
                break;
            case CombatEvent.UI_Fini_Dialog:
                SendEventToCombat(CombatEvent.Role_Controller_Enable, 0);
                break;
            case CombatEvent.Player_Enter_Room:
            // Entering or leaving a room both forward Player_Enter_Room, which refreshes the role
            // controller, star bar and player blood bars.
            case CombatEvent.Player_Leave_Room:

                SendEventToCombat(CombatEvent.Player_Enter_Room, 0);
                break;

            case CombatEvent.Level_Trigger_CountDown:
            case CombatEvent.Level_Start_Time_CountDown:
            case CombatEvent.Level_End_Time_CountDown:
                SendEventToCombat(eventName, 0, data);
                break;
            default:
                break;
        }
        // Returns false for every event, handled or not.
        return false;
    }


}
