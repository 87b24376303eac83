/// <summary>
/// Lists the combat event identifiers, grouped by subsystem: actor view, actor actions, skills,
/// level, buffs, touch input, triggers, UI, game flow, arena, script, network, AI script, actor
/// data and tutorial. None is zero and every later member takes the previous value plus one.
/// Because of this, the numbers depend on declaration order, and inserting or removing a member
/// shifts every value after it. Code that stores or sends these values as integers has to change
/// together with this enum.
/// </summary>
public enum CombatEvent
{
	None = 0,

	// Role's View
	Actor_Create,
	/// <summary>
	/// Actor_Destroy is 2 because Actor_Create above it takes 1.
	/// </summary>
	Actor_Destroy,
	Skill_Create,
	Skill_Damage,
	Actor_View_Change_Pos,
	Actor_View_Change_Face,
	Actor_View_Change_Color,
	Actor_View_Change_Tag,
	Actor_View_Change_Whole_Avatar,
	Actor_View_Change_Partial_Avatar,
	Actor_View_Change_Weapon_Effect,
	Actor_View_Change_Animation_Speed,
	Actor_View_Play_Twinkle,
	Actor_View_Play_Animation,

	// Actor aciton
	Actor_Action_Stop_All_Action,
	/// <summary>
	/// Idle is 16: the fourteen view events take 1 to 14, and Actor_Action_Stop_All_Action lands on
	/// 15.
	/// </summary>
	Actor_Action_Idle,
	Actor_Action_BeHit,
	Actor_Action_Select,
	Actor_Action_Move_To_Pos,
	Actor_Action_Move_To_Pos_InTime,
	Actor_Action_Trace_Target,
	Actor_Action_Impact, 
	Actor_Action_Query_Attack_Target,
	Actor_Action_Attack_Target, 
	Actor_Action_Chase_Target,
	Actor_Action_Prepare_Skill,
	Actor_Action_Play_Skill,
	Actor_Action_Die,
	SceneBuff_Actor_Action_Die,
	Actor_Action_Clear_Die_Actor,
	Actor_Action_Jump_To_Pos,
	Actor_Action_Finish,
	Actor_Action_Revive,

	//Skill
	Skill_Cast_Skill,
	Skill_Cast_FinalSkill,
	Skill_FinalSkill_SP_FULL,
	Skill_ActiveSkill_Affect_SP,

	// Level Event
	Actor_Enter_Next_Room,
	Actor_Enter_Level,

	// Buff Event
	Actor_Attach_Buff,
	Actor_Detach_Buff,

	// Drag
	Actor_Operation_Tap, 
	Actor_Operation_Drag,

	// Level Logic Event
	Level_Control_Event,

	// Trigger event
	Trigger_Event_Begin, 
	Trigger_Event_End, 

	// ActorEvnet
	Actor_Cast_Special_Skill, 
	Actor_Cast_Regist,

	// UI event
	UI_Show_Hud,
	UI_Show_Combat_Text,
	UI_Role_Selected,
	UI_Hide_Hud,
	UI_Hide_Hud_By_Death,
	UI_Hide_Combat_Text,
	UI_Role_Skill_Ready, 
	UI_Show_Hud_By_Revive,

	UI_Show_Arrow,
	UI_Show_Win_Panel,
	UI_Show_Room_Info,
	UI_Hide_AllUI,
	UI_Show_AllUI, 
	UI_Hide_INFO, 
	UI_Show_SpeedUp_Btn, 
	UI_Hide_SpeedUp_Btn,
	UI_Show_Dialog,
	UI_Show_Dialog_Str,
	UI_Fini_Dialog,
	Role_Controller_Role_Selected,
	Role_Controller_Role_Unselected,
	UI_Show_Title,
	UI_Show_Exp_Bar,
	UI_Finish_Exp_Bar,
	UI_Show_Text, 
	UI_Enable_Hero_Btn,
	UI_Set_Skill_Btn_Active,
	UI_Refresh_Role_Controller,
	//Game event
	Leave_Level, 
	Player_Enter_Room, 
	Player_Ready_Time_Over, 
	Player_Leave_Room, 
	Level_Trigger_Restart, 
	Level_Active_Trigger,
	Level_Prepared, 
	Produce_Monster_All_Die, 
	Level_Last_Monster_Die, 
	Level_Trigger_CountDown,
	Level_Failed,
	Level_Start_Time_CountDown,
	Level_End_Time_CountDown,
	Camera_Move,
	Exit_Level, 
	Role_Controller_Enable, 
	Role_Controller_Disable,
	Player_Quit_Scene,

	// Arena
	Level_Arena_Start_Next_Combat, 

	// Script
	Scene_Trigger_Stop, 
	Scene_Trigger_Continue, 

	// Network
	Network_Received_Level_result,

	// AI Script
	Actor_AI_Move_To_Pos,
	Actor_AI_Chase_Target,
	Actor_AI_Attack_Target,
	Actor_AI_Cast_Skill,
	Actor_AI_Be_Buffed,
	Actor_AI_Be_Attacked,
	Actor_AI_Update_Attack_Slot,
	Actor_AI_Be_Targeted,
	Actor_AI_Taking_Damage,

	Actor_Data_Property_Change, 
	Actor_Data_Add_Buff, 
	Actor_Data_Remove_Buff, 
	Actor_Data_Stop_Buff, 
	Actor_Data_Reset_Data, 

	Level_Set_Arcade_Mode,

	UI_Tuto_Show_Drag,
	UI_Tuto_Unshow_Drag,
	UI_Tuto_FInish_Step,
	UI_Tuto_Finish_FadeScreen,
	UI_Tuto_Finish_Moving,
	UI_Tuto_Move_To_Pos,

	/// <summary>
	/// As the last member, this takes 120. Members added after it leave earlier values unchanged,
	/// but any member inserted above it shifts this value.
	/// </summary>
	ON_Next_Room_Enter, 
};
