/*
 * Declares a catalogue of string keys, grouped by screen or game feature: login, main scene, role,
 * bag, level selection, arena, chat, friends, achievements, tutorial, VIP, charging and several
 * operational activities. Every member is a public static string field set from a literal, and the
 * class has no methods and no other state. Its only job is to give each value one shared name, so
 * code that raises an event and code that reacts to it can use the same field instead of retyping
 * the text. The key is the string value, not the field name; the #region blocks and section
 * comments only group lines for reading.
 */
using UnityEngine;

public class AllEvent
{
    /// <summary>
    /// The constructor takes no arguments and sets nothing; every member is static and is read
    /// through the type name, so an AllEvent instance carries no data of its own.
    /// </summary>
    public AllEvent() { }
    #region 登录界面部分
    /// <summary>
    /// These fields are static but neither const nor readonly, so any code can assign a new value
    /// at runtime; that changes the key for every later reader, while code that copied the old
    /// string keeps it and would no longer match. Treat them as fixed.
    /// </summary>
    public static string Login_LoginSrv_Fail = "ON_LOGIN_LOGINSRV_FAIL";
    public static string Reg_Fail = "ON_REG_FAIL";
    public static string Refresh_CurrentSrv = "ON_REFRESH_CURRENTSRV";
    public static string Refresh_Main_Login_Panel = "REFRESH_MAIN_LOGIN_PANEL";
    /// <summary>
    /// Gold_Update, Token_Update and Energy_Update hold values different from the Player_*_Change
    /// keys further down, so they are separate keys: code that reacts to one does not see the
    /// other.
    /// </summary>
    public static string Gold_Update = "ON_GOLD_UPDATE";
    public static string Token_Update = "ON_TOKEN_UPDATE";
    public static string Energy_Update = "ON_ENERGY_UPDATE";
    /// <summary>
    /// The value has two underscores after ENERGY; matching is on the exact text, so a literal
    /// written elsewhere with one underscore would be a different key.
    /// </summary>
    public static string Energy_Recover_Update_HasSend = "ON_ENERGY__RECOVER_UPDATE_HASSEND";

    #endregion
    //主场景事件
    public static string Hide_MainScene = "ON_HIDE_MAINSCENE";
    public static string Show_MainScene = "ON_SHOW_MAINSCENE";
    public static string Menu_Notice_Update = "ON_MENU_NOTICE_UPDATE";
    public static string Achieve_Goal_Notice_Update = "ON_ACHIEVE_GOAL_NOTICE_UPDATE";
    /// <summary>
    /// Showing and hiding the red point use two separate keys rather than one key with a state, so
    /// code that follows the red-point state has to handle both values.
    /// </summary>
    public static string Sync_Red_Point_State_Show = "SYNC_RED_POINT_STATE_SHOW";
    public static string Sync_Red_Point_State_Hide = "SYNC_RED_POINT_STATE_HIDE";
    //Role 界面

    public static string Role_AddExp = "ROLE_ADD_EXP";
    public static string Role_LevelUp = "ROLE_LEVEL_UP";
    /// <summary>
    /// The two level-up values are not built the same way (ROLE_LEVEL_UP has an underscore before
    /// UP, CORPS_LEVELUP does not), so neither can be derived from the other by pattern; use the
    /// field rather than composing the text.
    /// </summary>
    public static string Corps_LevelUp = "CORPS_LEVELUP";
    public static string Role_ModifGear = "ROLE_MODIF_GEAR";
    public static string Select_Hero = "ON_SELECT_ONE_HERO";
    public static string Select_Skill = "ON_SELECT_ONE_SKILL";
    public static string Role_Grid_Open_Lock = "ON_ROLE_GRID_OPEN_LOCK";
    public static string Role_Talent_Upgrade = "ON_ROLE_TALENT_UPGRADE";
    public static string Role_Grid_Open_Lock_Success = "ON_ROLE_GRID_OPEN_LOCK_SUCCESS";
    public static string Role_Out_Fight_Refresh = "ON_ROLE_OUT_FIGHT_REFRESH";
    public static string Hero_Storage_Select_Index = "ON_HERO_STORAGE_SELECT_INDEX";
    public static string Out_Fight_Hero_Grid_Open = "ON_OUT_FIGHT_HERO_GRID_OPEN";
    public static string Out_Queue_Eidt = "ON_OUT_QUEUE_EIDT";

    public static string Role_Equip_Change = "ON_ROLE_EQUIP_CHANGE";
    public static string Role_Attribute_Change = "ON_ROLE_ATTRIBUTE_CHANGE";
    public static string Role_Exp_Or_Level_Change = "ON_ROLE_EXP_OR_LEVEL_CHANGE";
    public static string Role_Equip_Item_Selected = "ON_ROLE_EQUIP_ITEM_SELECTED";
    /// <summary>
    /// These two values are the field names themselves, in mixed case, unlike the upper-case ON_
    /// values around them; string equality in C# is case-sensitive, so an all upper-case spelling
    /// would not match.
    /// </summary>
    public static string Role_Head_Icon_Change = "Role_Head_Icon_Change";
    public static string Role_Head_Icon_Unlock = "Role_Head_Icon_Unlock";

    //Bag 界面
    public static string Items_Load_With_Srv = "ON_ITEMS_LOAD_WITH_SRV";
    public static string Items_Add_With_Srv = "ON_ITEMS_ADD_WITH_SRV";
    public static string Items_Load_One_With_Srv = "ON_ITEMS_LOAD_ONE_WITH_SRV";
    public static string Synthesis_Finish = "ON_SYNTHESIS_FINISH";
    public static string Gem_Mounting_Finish = "ON_GEM_MOUNTING_FINISH";
    public static string Gem_UnMounting_Finish = "ON_GEM_UNMOUNTING_FINISH";
    public static string Equip_Reform_Finish = "ON_EQUIP_REFORM_FINISH";
    public static string Combine_Item_Finish = "ON_COMBINE_ITEM_FINISH";
    /// <summary>
    /// Gem_UnMounting_Start has no ON_ prefix while Gem_UnMounting_Finish has one; the prefix is
    /// part of the key, so it cannot be added or dropped when the text is written by hand.
    /// </summary>
    public static string Gem_UnMounting_Start = "GEM_UNMOUNTING_START";
    public static string Equip_Bag_Item = "ON_EQUIP_BAG_ITEM";
    public static string Sell_Bag_Item_Success = "ON_SELL_BAG_ITEM_SUCCESS";
    /// <summary>
    /// The value has a lower-case l inside PlACE; it must be compared exactly as written.
    /// </summary>
    public static string Place_Bag_Item = "ON_PlACE_BAG_ITEM";
    public static string Use_Bag_Item_Success = "ON_USE_BAG_ITEM_SUCCESS";
    /// <summary>
    /// The value names a use of a gem item rather than echoing the field name, so a search for
    /// GEM_BAG_ITEM finds nothing; search for the field or for the value as written.
    /// </summary>
    public static string Gem_Bag_Item = "ON_USE_BAG_GEM_ITEM";
    public static string Use_Item_Box_Success = "ON_USE_ITEM_BOX_SUCCESS";
    public static string Discharge_Equip_Item = "ON_DISCHARGE_EQUIP_ITEM";
    public static string Laber_Select_Index = "ON_LABER_SELECT_INDEX";
    public static string Bag_Item_Future_Equip = "ON_BAG_ITEM_FUTURE_EQUIP";
    public static string Open_Chest_Success = "ON_OPEN_CHEST_SUCCESS";
    public static string Show_Bag_Item = "ON_SHOW_BAG_ITEM";


    //勇者迷宫 事件
    public static string Abyss_Mine_Dig = "ON_ABYSS_MINE_DIG";
    public static string Abyss_Mine_Award_Success = "ON_ABYSS_MINE_AWARD_SUCCESS";
    public static string Abyss_Mine_Load_Success = "ON_ABYSS_MINE_LOAD_SUCCESS";

    //选择事件
    public static string Select_Tower = "ON_SELECT_ONE_TOWER";
    public static string Select_Level = "ON_SELECT_ONE_LEVEL";
    public static string Start_Level_Btn = "ON_START_LEVEL_BUTTON";
    public static string Deputy_Level_Btn = "ON_DEPUTY_LEVEL_BUTTON";
    /// <summary>
    /// The field is spelled Deselct while its value reads ON_DESELECT_TOWER; refer to it by the
    /// field name as it stands.
    /// </summary>
    public static string Deselct_Tower = "ON_DESELECT_TOWER";

    //竞技场 事件
    public static string Select_Arcade_Level = "ON_START_ARCADE_LEVEL";

    //关卡选择
    public static string UnSelect_Level = "ON_UNSELECT_LEVEL";

    public static string Get_Arcade_Team = "GET_ARCADE_TEAM";

    //挑战事件
    public static string Start_Challenge_Level_Btn = "ON_START_CHALLENGE_LEVEL_BUTTON";

    //世界Boss
    public static string Start_World_Boss_Level_Btn = "ON_START_WORLD_BOSS_LEVEL_BTN";

    //公会试炼
    public static string Start_Arena_Level_Btn = "ON_START_ARENA_LEVEL_BTN";

    //返回事件
    public static string Show_Level_Back_Btn = "ON_SHOW_LEVEL_BACK_BTN";
    public static string Hide_Level_Back_Btn = "ON_HIDE_LEVEL_BACK_BTN";
    public static string Reposition_Level_Floors = "ON_REPOSITION_LEVEL_FLOORS";

    //关卡选择
    public static string Level_Select_Reset_Level = "LEVEL_SELECT_RESET_LEVEL";
    public static string Level_Select_Switch_To_Normal = "LEVEL_SELECT_SWITCH_TO_NORMAL";
    /// <summary>
    /// The value ends in mixed-case Elite while the Normal and Legend values beside it are upper
    /// case; the exact text is the key.
    /// </summary>
    public static string Level_Select_Switch_To_Elite = "LEVEL_SELECT_SWITCH_TO_Elite";
    public static string Level_Select_Switch_To_Legend = "LEVEL_SELECT_SWITCH_TO_LEGEND";

    //难度选择
    public static string Level_Switch_Difficult_Mode = "LEVEL_SWITCH_DIFFICULT_MODE";

    /// <summary>
    /// Select_Level, Start_Level_Btn and On_Start_Level hold three different values
    /// (ON_SELECT_ONE_LEVEL, ON_START_LEVEL_BUTTON, ON_START_ONE_LEVEL), so selecting a level,
    /// pressing its start button and starting it are distinct keys that do not stand in for one
    /// another.
    /// </summary>
    public static string On_Start_Level = "ON_START_ONE_LEVEL";

    public static string On_Receive_Arcade_Score = "ON_RECEIVE_ARCADE_SCORE";
    public static string On_Receive_Arcade_AwardList = "ON_RECEIVE_ARCADE_AWARDLIST";

    public static string Start_Guild_Normal_Level = "START_GUILD_NORMAL_LEVEL";
    public static string Try_Select_Level_By_Cfg = "TRY_SELECT_LEVEL_BY_CFG";
    public static string Level_Refresh_Star_Reward_Btn = "LEVEL_REFRESH_STAR_REWARD_BTN";



    //活动事件 
    public static string Show_Activity = "ON_SHOW_ACTIVITY";
    public static string Show_Activity_Immediately = "ON_SHOW_ACTIVITY_IMMEDIATELY";
    public static string Hide_Activity = "ON_HIDE_ACTIVITY";
    public static string Get_Activity_Award_Success = "GET_ACTIVITY_AWARD_SUCCESS";
    public static string Get_New_Activity_Award_Success = "GET_NEW_ACTIVITY_AWARD_SUCCESS";


    //物品
    public static string Check_Item_Enough = "CHECK_ITEM_IS_ENOUGH";
    /// <summary>
    /// Each pop-up variant here has its own key; the values differ only by suffix, and a handler
    /// matching one of them does not match the others.
    /// </summary>
    public static string Popup_One_Message = "ON_POP_UP_ONE_MESSAGE";
    public static string Popup_One_Message_With_Text = "ON_POP_UP_ONE_MESSAGE_WITH_TEXT";
    public static string Popup_One_Message_Only_Text = "ON_POP_UP_ONE_MESSAGE_ONLY_TEXT";
    public static string Popup_One_Message_With_CombatEventData = "ON_POP_UP_ONE_MESSAGE_WITH_COMBATEVENTDATA";

    //一般事件
    public static string Initialized_One_Sys = "ON_INITIALIZE_ONE";
    public static string Finish_One_Level = "ON_FINISH_ONE_LEVEL";

    //Player(菜单主场景中包含的属性，和玩家账号相关的属性）
    public static string Player_Gold_Change = "ON_PLAYER_GOLD_CHANGE";
    public static string Player_Token_Change = "ON_PLAYER_TOKEN_CHANGE";
    public static string Player_Energy_Change = "ON_PLAYER_ENERGY_CHANGE";
    public static string Player_Buy_Product_Success = "ON_PLAYER_BUY_PRODUCT_SUCCESS";
    public static string Player_Buy_MonthCard_Success = "PLAYER_BUY_MONTHCARD_SUCCESS";

    //竞技场主面板
    public static string ArcadePanel_Display_Entrance = "ON_ARCADE_PANEL_ENTRANCE_DISPLAY";
    public static string ArcadePanel_Display_Rank = "ON_ARCADE_PANEL_RANK_DISPLAY";
    public static string ArcadePanel_Rank_UpdateMyScore = "ON_ARCADE_PANEL_RANK_UPDATE_MYSCORE";
    public static string ArcadePanel_Rank_item_select = "ON_ARCADE_PANEL_RANK_SELECT_ONE_ITEM";
    public static string ArcadePanel_Entrance_Buy = "ON_ARCADEPANEL_ENTRANCE_BUY";
    public static string ArcadePanel_Been_Reward = "ARCADEPANEL_BEEN_REWARD";

    //竞技场胜利
    public static string ArcadeVictory_Left_Displayed = "ARCADEVICTORY_LEFT_DISPLAYED";
    public static string ArcadeVictory_Right_Displayed = "ARCADEVICTORY_RIGHT_DISPLAYED";

    //聊天事件
    public static string Chat_Recieve_All_MSG = "ON_RECIEVE_ALL_MSG";
    public static string Chat_Recieve_Local_MSG = "ON_RECIEVE_LOCAL_MSG";
    public static string Chat_Recieve_Private_MSG = "ON_RECIEVE_PRIVATE_MSG";
    public static string Chat_Recieve_Role_List = "ON_RECIEVE_ROLE_LIST";
    public static string Chat_Talk_Role_Success = "ON_TALK_ROLE_SUCCESS";
    public static string Chat_Talk_Local_Success = "ON_TALK_LOCAL_SUCCESS";
    public static string Chat_Frefresh_Msg_List = "ON_REFRESH_MSG_LIST";
    public static string Chat_Recieve_Item_Data = "ON_RECIEVE_ITEM_DATA";
    public static string Chat_Recieve_Broadcast_MSG = "ON_RECIEVE_BROADCAST_MSG";
    public static string Chat_Update_Private_MSG_NUM = "ON_UPDATE_PRIVATE_MSG_NUM";
    public static string Chat_Show_Red_Point = "CHAT_SHOW_RED_POINT";

    //好友事件
    public static string Friend_Recieve_Friend_List = "ON_RECIEVE_FRIEND_LIST";
    public static string Friend_Recieve_Recommend_Friend = "ON_RECIEVE_RECOMMEND_FRIEND";
    public static string Friend_Recieve_New_Friend = "ON_RECIEVE_NEW_FRIEND";
    public static string Friend_Add_Success = "ON_FRIEND_ADD_SUCCESS";
    public static string Friend_Del_Success = "ON_FRIEND_DEL_SUCCESS";
    /// <summary>
    /// Both refresh values spell FRIEMD as written here, and so does the add-list value further
    /// down; a literal with FRIEND would be a different key.
    /// </summary>
    public static string Friend_Refresh_Friend_List = "ON_REFRESH_FRIEMD_LIST";
    public static string Friend_Refresh_Friend_List_Success = "ON_REFRESH_FRIEMD_LIST_SUCCESS";

    public static string Friend_Recieve_Friend_Team_List = "ON_RECIEVE_FRIEND_TEAM_LIST";
    public static string Friend_Recieve_Friend_Team_Member_Infor = "ON_RECIEVE_FRIEND_TEAM_MEMBER_INFOR";
    public static string Friend_Recieve_Friend_Get_Energy_data = "ON_RECIEVE_FRIEND_GET_ENERGY_DATA";
    public static string Friend_Recieve_Get_Friend_Energy_Success = "ON_RECIEVE_FRIEND_GET_ENERGY_SUCCESS";
    public static string Friend_Recieve_Get_Energy_Gift_Success = "ON_RECIEVE_ENERGY_GIFT_SUCCESS";
    public static string Friend_Refresh_Friend_Add_List = "ON_REFRESH_FRIEMD_ADD_LIST";
    public static string Friend_Praise_Point_Item = "FRIEND_PRAISE_POINT_ITEM";

    //喊话
    public static string Friend_Get_Challange_Team = "FRIEND_GET_CHALLANGE_TEAM";
    public static string Friend_Challange_Prepare = "FRIEND_CHALLANGE_PREPARE";
    public static string Friend_Challange_Start = "FRIEND_CHALLANGE_START";
    public static string Friend_Praise_Success = "FRIEND_PRAISE_SUCCESS";
    public static string Friend_Get_Praised_Reward_Success = "FRIEND_GET_PRAISE_REWARD_SUCCESS";
    public static string Friend_Load_Log_Success = "FRIEND_LOAD_LOG_SUCCESS";
    public static string Friend_Refresh_Praised_Reward_Success = "FRIEND_REFRESH_PRAISED_REWARD_SUCCESS";


    public static string Log_Item_Update = "ON_LOG_ITEM_UPDATE";

    //邮件
    public static string Mail_Item_Update = "ON_MAIL_ITEM_UPDATE";

    //成就系统事件
    public static string Achievement_Finish_Pop = "ON_ACHIEVEMENT_FINISH_POP";

    public static string Achievement_Data_Store_Killed_Monster = "ON_ACHIEVEMENT_DATA_STORE_KILLED_MONSTER";
    public static string Achievement_Data_Store_Progrd_Continues = "ON_ACHIEVEMENT_DATA_STORE_PROGRD_CONTINUES";
    public static string Achievement_Data_Store_Compcount = "ON_ACHIEVEMENT_DATA_STORE_COMPCOUNT";
    public static string Achievement_Data_Store_Consume_Token = "ON_ACHIEVEMENT_DATA_STORE_CONSUME_TOKEN";
    public static string Achievement_Data_Store_Recharge_Token = "ON_ACHIEVEMENT_DATA_STORE_RECHARGE_TOKEN";

    public static string Achievement_Data_Progrd_Score_Change = "ON_ACHIEVEMENT_DATA_PROGRD_SCORE_CHANGE";
    public static string Achievement_Data_Pass_Level = "ON_ACHIEVEMENT_DATA_PASS_LEVEL";
    public static string Achievement_Data_Get_Item = "ON_ACHIEVEMENT_DATA_GET_ITEM";
    public static string Achievement_Data_Store_Reload = "ON_ACHIEVEMENT_DATA_STORE_RELOAD";
    public static string Achievement_Data_Level_Up = "ON_ACHIEVEMENT_DATA_LEVEL_UP";

    public static string Achievement_Get_Award_Success = "ON_ACHIEVEMENT_GET_AWARD_SUCCESS";
    public static string Achievement_Pop_Finished = "ON_ACHIEVEMENT_POP_FINISHED";

    //排行
    public static string Ranking_Get_Heros_Items = "ON_RANKING_GET_HEROS_ITEMS";
    public static string Ranking_Load_All_Fail = "ON_RANKING_LOAD_ALL_FAIL";

    //选择角色界面
    public static string Role_Select_Panel_OnSelect = "ROLE_SELECT_ON_SELECT";
    public static string Role_Select_Finish_Load = "ROLE_SELECT_FINISH_LOAD";

    //教程事件
    public static string Tuto_On_Switch_Main_Scene = "TUTO_ON_SWITCH_MAINSCENE";//切换主场景
    public static string Tuto_On_Start_Check = "TUTO_ON_START_CHECK";
    public static string Tuto_Fini_One_Talk = "TUTO_FINI_ONE_TALK";//完成一句话 修改step和subStep
    public static string Tuto_Fini_One_SubStep = "TUTO_FINI_ONE_SUB_STEP";//完成某一个事件 修改subStep
    public static string Tuto_Show_Reward = "TUTO_SHOW_REWARD";//展示奖励图片
    public static string Tuto_Chosen_One_Card = "TUTO_CHOSEN_ONE_CARD"; //选中一张卡
    public static string Tuto_On_Equip_One_Gear = "TUTO_EQUIP_ONE_GEAR";//装备一个装备
    public static string Tuto_On_Switch_Level = "TUTO_ON_SWITCH_LEVEL"; //切换关卡
    public static string Tuto_Level_Guide_Finish = "TUTO_LEVEL_GUIDE_FINISH";//完成指引，改变关卡属性
    public static string Tuto_Trigger_End = "TUTO_TRIGGER_END";//触发器结束事件
    public static string Tuto_On_Level_Loaded = "TUTO_ON_LEVEL_LOADED";//关卡资源加载完成



    //ui管理

    public static string UiFactory_Displayed_Prefab = "UIFACTORY_DISPLAYED_PREFAB";
    public static string UiFactory_Destroyed_Prefab = "UIFACTORY_DESTROYED_PREFAB";

    //vip事件
    public static string VIP_Recieve_VIP_Data = "VIP_RECIEVE_VIP_DATA";
    public static string VIP_Buy_Energy_Success = "VIP_BUY_ENERGY_SUCCESS";
    public static string VIP_GET_VIP_Giftbag = "VIP_GET_VIP_GIFTBAG";

    /// <summary>
    /// The blur, grey and combat-cover values carry no ON_ prefix; the key is the full text as
    /// written.
    /// </summary>
    public static string PostEffect_OnBlur = "POSTEFFECT_ONBLUR";
    public static string PostEffect_OnGrey = "POSTEFFECT_ONGREY";
    public static string Level_Combat_Cover = "LEVEL_COMBAT_COVER";

    /// <summary>
    /// The value puts the words in the order FINSH_DIALOG, with FINSH spelled as shown, so it
    /// cannot be derived from the field name Dialog_Finish.
    /// </summary>
    public static string Dialog_Finish = "FINSH_DIALOG";
    /// <summary>
    /// The quest-panel values run the words together with no underscores, and the milestone value
    /// reads MILSTONE; compare them exactly.
    /// </summary>
    public static string QuestPanelSelMilestone = "QUESTPANELSELMILSTONE";
    public static string QuestPanelSelQuest = "QUESTPANELSELQUEST";
    public static string QuestPanelUpdate = "QUESTPANELUPDATE";

    public static string Brave_Maze_Reset = "ON_BRAVE_MAZE_RESET";
    public static string Brave_Maze_Update = "ON_BRAVE_MAZE_UPDATE";

    public static string Role_Select_On_Select_Role = "ON_SELECT_PLAYER_ROLE";

    /// <summary>
    /// Like Dialog_Finish, this value spells FINSH while the field name spells Finish.
    /// </summary>
    public static string Tutorial_Enter_Finish = "TUTORIAL_ENTER_FINSH";

    //炼狱战场
    public static string Load_Challenge_My_Info = "ON_LOAD_CHALLENGE_MY_INFO";
    /// <summary>
    /// The value holds CP_LOAD_ARENARULE although the field is Load_ArenRule; the rank key beside
    /// it uses the same CP_LOAD_ prefix.
    /// </summary>
    public static string Load_ArenRule = "ON_LOAD_CP_LOAD_ARENARULE";
    public static string Load_Arena_Rank = "ON_LOAD_CP_LOAD_ARENA_RANK";
    public static string Buy_Arena_Count = "ON_BUY_ARENA_COUNT";

    // Battle Report
    public static string Battle_Report_Red_Point = "BATTLE_REPORT_RED_POINT";

    // ChallengeTeam
    public static string Load_Challenge_Team = "LOAD_CHALLENGE_TEAM";

    //战斗增加冷却
    public static string Buy_Challenge_Battle_Cd = "BUY_CHALLENGE_BATTLE_CD";

    //heroshop events
    public static string Update_HeroShop_Data="ON_UPDATE_HEROSHOP_DATA";
    public static string Hire_Hero_Success="ON_HIRE_HERO_SUCCESS";
    public static string Mercenary_Group_Lv_Up = "ON_MERCENARY_GROUP_LV_UP";
    public static string Update_Mercenary_Group_Lv = "ON_UPDATE_MERCENARY_GROUP_LV";

    //充值事件
    public static string Charge_Token_Success = "ON_CHARGE_TOKEN_SUCCESS";
    public static string Charge_Token_In_Processed = "ON_CHARGE_TOKEN_IN_PROCESSED";


    //强化终极技能事件
    public static string Update_Equip_FinalSkill_UI = "ON_UPDATE_EQUIP_FINALSKILL_UI";

    //万神广场
    public static string On_Get_Coliseum_Data = "ON_GET_COLISEUM_DATA";
    public static string On_Set_Defense_Queue_Success = "ON_SET_DEFENSE_QUEUE_SUCCESS";
    public static string On_Refresh_ChallengeList = "ON_REFRESH_CHALLENGELIST";
    public static string On_Get_Hero_Equip_List = "ON_GET_HERO_EQUIP_LIST";

    //开启功能通知
    public static string On_System_Opened = "ON_SYSTEM_OPENED";
    
    //显示第三方功能按钮
    public static string Add_ThirdPlatForm_Ui = "ON_ADD_THIRDPLATFORM_UI";

    //返回游戏
    public static string On_Game_Resume_From_Backgound = "ON_GAME_RESUME_FROM_BACKGROUND";

    #region 背包物品使用
    /// <summary>
    /// A #region only groups lines; the fields inside it are ordinary static fields of AllEvent
    /// like the rest.
    /// </summary>
    public static string On_Check_Hero_Attribute = "ON_CHECK_HERO_ATTRIBUTE";
    public static string On_ExpDrug_Num_Change = "ON_EXPDRUG_NUM_CHANGE";
    public static string On_ExpDrug_Client_Use_Success ="ON_EXPDRUG_CLIENT_USE_SUCCESS";
    public static string On_Hero_Level_Up = "ON_HERO_LEVEL_UP";
    #endregion

    #region 运营活动——千人签
    public static string On_Load_Running_Login = "ON_LOAD_RUNNING_LOGIN_DATA";
    public static string On_Get_Running_Login_Reward = "ON_GET_RUNNING_LOGIN_REWARD";
    public static string On_Complete_Running_Login = "ON_COMPLETE_RUNNING_LOGIN";
    #endregion

    #region 运营活动员针

    public static string On_Load_Yuan_Zheng = "ON_LOAD_YUAN_ZHENG";
    /// <summary>
    /// The field speaks of opening a chest but the value reads ON_LOAD_CHEST_YUAN_ZHENG; only the
    /// value identifies the key.
    /// </summary>
    public static string On_Open_Chest_Yuan_Zheng = "ON_LOAD_CHEST_YUAN_ZHENG";
    public static string On_Get_Yuan_Zheng_Role_Info = "ON_GET_YUAN_ZHENG_ROLE_INFO";
    public static string Start_Yuan_Zheng_Level_Btn = "START_YUAN_ZHENG_LEVEL_BTN";
    public static string On_Reset_Yuan_Zheng = "ON_RESET_YUAN_ZHENG";
    public static string On_Get_Award_Yuan_Zheng = "ON_GET_AWARD_YUAN_ZHENG";
	/// <summary>
	/// This field and the two after it have no ON_ prefix, and Time_Update and
	/// Next_Open_System_Update carry no feature word, although all three sit inside this region;
	/// the region does not change their values.
	/// </summary>
	public static string Yuan_Zheng_Item_Update = "YUAN_ZHENG_ITEM_UPDATE"; 
	public static string Time_Update = "TIME_UPDATE"; 
	public static string Next_Open_System_Update="NEXT_OPEN_SYSTEM_UPDATE";

    #endregion

}
