/*
 * Drives account login, server selection, role creation and the hand-off to the main menu, and
 * builds per-mode hero lineups from server hero data. Login state lives in Singleton<DataCenter>
 * rather than in this component. AccountLogin sends the stored account, LogicSrvSelectSend picks a
 * server, and LogicSrvLogin connects to the logic server. When the EndConnect event fires,
 * ListenConnect sends the ticket. Saved credentials round-trip through the LoginDataMG keys
 * save_password, usename, password and srv_sid, while the OutFight-style methods share the heroID
 * array and refill its four seats on every call.
 */
#region using
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Cmd;
using System;
using System.Text.RegularExpressions;
using System.Security.Cryptography;
#endregion

/// <summary>
/// 登录,角色管理类
/// </summary>
public class LoginMG : MonoBehaviour, ILoginControl
{
    #region 变量
	//账号数据
	private LoginInfo loginInfo;
	//游戏逻辑服数据
    private LogicSrvInfo logicSrvInfo;
	//角色管理对象
    private static GameObject _Obj;
    //登陆界面s
    public GameObject loginPanel { get; set; }
    /// <summary>
    /// Each panel property holds the GameObject that UiFactory returned, so the navigation methods
    /// can later pass it to UnshowUI or Destroy.
    /// </summary>
    public GameObject mainLoginPanel { get; set; }
	public GameObject   regPanel{ get; set; }   //注册界面
    public GameObject srvSelectPanel { get; set; }
    public GameObject waitProPanel { get; set; }
    public GameObject RoleCreatePanel { get; set; }
    public GameObject roleSelectPanel { get; set; }
	//显示登陆界面
    public static bool isNeedLoginUi = true;
	//当前出战英雄
    int[] heroID = new int[4];
	//玩家姓名集合
	List<string> FirstNames = new List<string>();
	//玩家姓名集合
	List<string> SecondNames = new List<string>();
    #endregion

    #region Unity Method
		//初始化角色管理类
		public static LoginMG Initialize()
		{
	        // The static _Obj tracks only one GameObject, so a second Initialize replaces the
	        // reference and Release then destroys only the newest one.
	        _Obj = new GameObject();
	        LoginMG _Control = _Obj.AddComponent<LoginMG>();
	        // Passing the component keeps its whole GameObject alive across scene loads, so this
	        // object is still present after the switch to the menu state.
	        DontDestroyOnLoad(_Control);
	        _Obj.name = "LoginMG";
			// Filling the name lists here lets OnRandomName and CreateRoleName draw from them
			// before any role is created.
			_Control.RandomNameInit();
	        return _Control;
		}
		//释放角色管理类
		public static void Release()
		{
		    // Destroys the shared GameObject together with its LoginMG component; the static
		    // reference itself is not cleared.
		    DestroyObject(_Obj);
		}
    #endregion

	#region 登陆注册UI切换，记录账号密码
		//跳转到登陆界面
	    public void GotoLoginUiPanel()
	    {
			Singleton<LoseFocus>.Ins.setIsLoginStatus(false);
	        // The returned panel is stored so that GotoGameSrvSelect, GotoRoleSelect and
	        // DestroySrvSelectPanel can hide or destroy it later.
	        loginPanel = UiFactory.Ins.ShowUI(UiPrefabName.loginPane, false, false, UIEffectType.None, true);
	    }
		//发送账号密码到登陆服 接收返回账号，logic服号等
		public void AccountLogin()
		{
	    	// Credentials are read from DataCenter each time; when there is no login info, no
	    	// request is sent.
	    	loginInfo = Singleton<DataCenter>.Ins.mGameLoginLogicData.loginInfo;
	    	if (loginInfo != null)
	    	{
	        	LoginAC_Request _msg = new LoginAC_Request();
	        	_msg.username = loginInfo.useName;
	        	_msg.password = loginInfo.password;
	        	BaseMonoMG<NetMG>.Ins.SendToMainSrv<LoginAC_Request>(Net.NetProtocol.CP_LOGIN_AC, _msg);
	    	}
		}
		//保存账号密码到本地xml文件，根据选择保存密码
		public void SaveUseNameAndPassword()
		{
			// StartCoroutine runs SaveUserData up to its first yield at once, so every value is
			// written before this call returns.
			StartCoroutine(SaveUserData());
		}
			//保存数据到xml文件
			IEnumerator SaveUserData()
			{
				// An empty read is treated as a missing entry, so addValue creates the key and
				// setValue otherwise overwrites it; every LoginDataMG key in this class follows
				// the same pattern.
				if(LoginDataMG.getValue("save_password") == string.Empty)
				{
					LoginDataMG.addValue("save_password" , Singleton<DataCenter>.Ins.mGameLoginLogicData.isAutoLogin);
				}
				else
				{
					LoginDataMG.setValue("save_password" , Singleton<DataCenter>.Ins.mGameLoginLogicData.isAutoLogin);
				}
				SaveUseName();
				SavePassword();
				yield return 1;
			}	
		//保存账号数据
		public void SaveUseName()
		{
		    if (LoginDataMG.getValue("usename") == string.Empty)
		    {
		        LoginDataMG.addValue("usename", Singleton<DataCenter>.Ins.mGameLoginLogicData.loginInfo.useName);
		    }
		    else
		    {
		        LoginDataMG.setValue("usename", Singleton<DataCenter>.Ins.mGameLoginLogicData.loginInfo.useName);
		    }
		}
		//抛出异常
		private static void ThrowEx()
		{
			if (Singleton<DataCenter>.Ins.mGameLoginLogicData.loginInfo.password == string.Empty || Singleton<DataCenter>.Ins.mGameLoginLogicData.loginInfo.password == null)
		        throw new Exception("Hello!");
		}
		//保存密码数据
		public static void SavePassword()
		{
		    // When auto-login is not "yes" the value to store is empty, so an existing saved
		    // password is overwritten with nothing and a missing one is simply not created.
		    string password = Singleton<DataCenter>.Ins.mGameLoginLogicData.isAutoLogin == "yes" ? Singleton<DataCenter>.Ins.mGameLoginLogicData.loginInfo.password : string.Empty;
		    if (LoginDataMG.getValue("password") == string.Empty)
		    {
		        if (!string.IsNullOrEmpty(password))
		            LoginDataMG.addValue("password", password);
		    }
		    else
		    {
		        LoginDataMG.setValue("password", password);
		    }

		    // ThrowEx raises only when the in-memory password is empty or null, and the catch just
		    // logs the stack trace, so SavePassword always returns normally.
		    try
		    {
		        ThrowEx();
		    }
		    catch (Exception ex)
		    {
				DebugEx.PDebug("Catch My Hello Exception .");
				DebugEx.PDebug(ex.StackTrace);
		    }
		}
		//读取保存的账号信息
		public static void ReadSaveInfo()
		{
			// With no stored choice, auto-login defaults to "yes", which also allows the saved
			// password to be restored below.
			if(LoginDataMG.getValue("save_password") == string.Empty)
			{
				Singleton<DataCenter>.Ins.mGameLoginLogicData.isAutoLogin = "yes";
			}
			else
			{
				Singleton<DataCenter>.Ins.mGameLoginLogicData.isAutoLogin = LoginDataMG.getValue("save_password");
			}
			
			// An empty saved name leaves the current in-memory name untouched.
			if (LoginDataMG.getValue("usename") != string.Empty)
			{
				Singleton<DataCenter>.Ins.mGameLoginLogicData.loginInfo.useName = LoginDataMG.getValue("usename");
			}
			
			// For example, with save_password "no" the in-memory password is kept even if a stored
			// one exists, while "yes" with a stored value replaces it.
			if (Singleton<DataCenter>.Ins.mGameLoginLogicData.isAutoLogin == "yes" && LoginDataMG.getValue("password") != string.Empty)
			{
				Singleton<DataCenter>.Ins.mGameLoginLogicData.loginInfo.password = LoginDataMG.getValue("password");
			}		
		}
	#endregion
	#region 选择登陆服
	    //跳转到服务器列表界面
		public void GotoGameSrvSelect()
		{
	        // The login and registration panels are only hidden here; DestroySrvSelectPanel frees
	        // them later.
	        UiFactory.Ins.UnshowUI(loginPanel, UIEffectType.None);
			UiFactory.Ins.UnshowUI(regPanel, UIEffectType.None);
	        srvSelectPanel = UiFactory.Ins.ShowModalUI(UiPrefabName.srvSelectPanel, false, UIEffectType.None);
		}
		//销毁UI
		public void DestroySrvSelectPanel()
		{
			// Each reference is checked first because a panel may never have been shown.
			if (loginPanel != null)
			{
				Destroy(loginPanel);
			}
			if (regPanel != null)
			{
				Destroy(regPanel);
			}
			if (srvSelectPanel != null)
			{
				Destroy(srvSelectPanel);
			}
			if (waitProPanel != null)
			{
				Destroy(waitProPanel);
			}
		}
	#endregion

	#region 创建角色
		//跳转角色创建界面
		public void GotoRoleCreate()
		{
			RoleCreate();
		}
			//初始化角色
			void RoleCreate()
			{
				// The coroutine is started by its name string, so renaming PreLoadFirstHero gives
				// no compile error; its body runs up to its only yield before the name request
				// below is sent.
				StartCoroutine("PreLoadFirstHero");
				// The request goes through the global login control, so the name comes from the
				// LoginMG instance registered there.
				Singleton<GlobalMG>.Ins.m_LoginControl.LogicRoleNameSend(CreateRoleName());
			}
			
			//预加载角色
			IEnumerator PreLoadFirstHero()
			{
				// Each lookup feeds the next: the DefaultHeroID setting gives the hero id, that
				// hero's actor entry gives its default avatar, and the avatar equipment entry
				// gives the animation and atlas names passed to the preloader.
				int _FirstID = Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("DefaultHeroID").Value;
				int _iAvatarID = Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(_FirstID).DefaultAvatarID;
				string _AnimationName = Singleton<ConfigMG>.Ins.m_AvatarEquipmentTable.GetConfigByKey(_iAvatarID).AnimationName;
				string _AtlasName = Singleton<ConfigMG>.Ins.m_AvatarEquipmentTable.GetConfigByKey(_iAvatarID).ResAtalasName;
				DBAnimationMG.Instance.preloadSkeletonAndAtlas(_AtlasName, _AnimationName);
				yield return null;
			}
			
			//检测，角色名失败
			bool IsValidName(String roleName)
			{
				// A name is valid only when it is non-empty and hasCrossScriptRisk returns OK;
				// both its TextError and TextKeyWord results reject the name.
				bool isValid = true;
				//名字是否为空
				if (roleName == String.Empty)
				{
				    isValid = false;
				}
				//里面有非法字符
				if (hasCrossScriptRisk(roleName) == CreateNameResult.TextError)
				{
				    isValid = false;
				}
				//含有屏蔽字
				if (hasCrossScriptRisk(roleName) == CreateNameResult.TextKeyWord)
				{
				    isValid = false;
				}
			    return isValid;
			}
			//创建角色名
			string CreateRoleName()
			{
				string playerName = string.Empty;
					//获取随机名
					while (true)
					{
						// The loop keeps drawing until a name passes IsValidName and has no
						// attempt limit, so it returns only once some combination from the random
						// name table is accepted.
						playerName = Singleton<GlobalMG>.Ins.m_LoginControl.OnRandomName();
                        if (IsValidName(playerName) == true)
                        {
                            break;
                        }
					}
				return playerName;
			}
	#endregion
    #region 角色创建选择
	    //跳转角色选择界面
	    public void GotoRoleSelect()
	    {
			// The new modal panel is shown before the others are hidden, then placed at z = -20
			// with its x and y unchanged.
			roleSelectPanel = UiFactory.Ins.ShowModalUI(UiPrefabName.RoleSelectPanel, false, UIEffectType.None);
            roleSelectPanel.transform.localPosition = new Vector3(roleSelectPanel.transform.localPosition.x, roleSelectPanel.transform.localPosition.y, -20);
	        UiFactory.Ins.UnshowUI(loginPanel, UIEffectType.None);
	        UiFactory.Ins.UnshowUI(regPanel, UIEffectType.None);
	        UiFactory.Ins.UnshowUI(srvSelectPanel, UIEffectType.None);
	        UiFactory.Ins.UnshowUI(waitProPanel, UIEffectType.None);
	        UiFactory.Ins.UnshowUI(RoleCreatePanel, UIEffectType.None);
	    }
	    //确定进入游戏界面（未实现）
	    public void SelectHeroIntoGame()
	    {
	    }
		//跳转主界面
	    public void GotoMainScene()
	    {
	        UiFactory.Ins.UnshowUI(loginPanel, UIEffectType.None);
	        UiFactory.Ins.UnshowUI(regPanel, UIEffectType.None);
	        UiFactory.Ins.UnshowUI(srvSelectPanel, UIEffectType.None);
	        UiFactory.Ins.UnshowUI(waitProPanel, UIEffectType.None);
	        UiFactory.Ins.UnshowUI(RoleCreatePanel, UIEffectType.None);
	        UiFactory.Ins.UnshowUI(roleSelectPanel, UIEffectType.None);
			
	        // The state switch to MENU_STATE happens only after all six login panels have been
	        // hidden, and it passes null as its argument.
	        Singleton<GameStateMG>.Ins.switchToGameState(GameState.MENU_STATE, null);
	    }
	#endregion
    #region 发送到各服务器
        //主战主队初始化
        public void OutFightHeroInit()
        {
            // A zero in a seat means the seat is empty, and the loop below skips it.
            heroID[0] = Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mOutFightTeam.sit1_heroID;
            heroID[1] = Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mOutFightTeam.sit2_heroID;
            heroID[2] = Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mOutFightTeam.sit3_heroID;
            heroID[3] = Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mOutFightTeam.sit4_heroID;
            for (int i = 0; i < 4; ++i)
            {
                if (heroID[i] != 0)
                {
                    // Seats whose hero has no server response are skipped.
                    Hero_Response data = Singleton<DataCenter>.Ins.mGameRoleSystemUiData.GetHero_ResponseByHeroId(heroID[i]);
                    if (data == null) continue;
                    
                    // The RoleData is built from the response's level, experience, star, icon and
                    // quality; heroID is set to the template id herotid rather than to the seat
                    // value.
                    RoleData roleData = RoleDataMG.GetRoleDataForPlayer((int)data.herotid , data.herolv);
                    roleData._Level = data.herolv;
                    roleData.exptub = data.exptub;
                    roleData.SetEvoloveStar((int)data.advlv);
                    roleData._ImageIcon = Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(data.herotid).ImageIcon;
                    roleData.heroID = (int)data.herotid;
                    roleData.expQuality = (int)data.qualexp;   //经验值
                    roleData.SetQuality((int)data.quality , true);      //品质
                    // The role is appended with no duplicate check, so calling this method twice
                    // adds each hero twice to choosedRole.
                    Singleton<DataCenter>.Ins.m_PlayerData.choosedRole.Add(roleData);

                    // An existing entry with the same id is kept, so the global role table is
                    // never replaced by the freshly built object.
                    if (Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas.ContainsKey(roleData.heroID) == false)
                    {
                        Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas.Add(roleData.heroID, roleData);
                    }

                    // Talents are set after the object was added to both collections, and because
                    // RoleData is a reference type the stored entries receive them as well.
                    roleData._skillDatas.SetTalentSkillLevel((int)data.tid_1, (int)data.lev_1);
                    roleData._skillDatas.SetTalentSkillLevel((int)data.tid_2, (int)data.lev_2);
                    roleData._skillDatas.SetTalentSkillLevel((int)data.tid_3, (int)data.lev_3);
                    roleData._skillDatas.SetTalentSkillLevel((int)data.tid_4, (int)data.lev_4);
                }
            }
        }
        //元征主战主队初始化
        public void YuanzhengOutFightHeroInit()
        {
            // This follows the same steps as OutFightHeroInit for another team, but it appends to
            // m_YuanzhengData.choosedRole only when no role there already has that seat id.
            heroID[0] = Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mYuanzhengOutFightTeam.sit1_heroID;
            heroID[1] = Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mYuanzhengOutFightTeam.sit2_heroID;
            heroID[2] = Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mYuanzhengOutFightTeam.sit3_heroID;
            heroID[3] = Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mYuanzhengOutFightTeam.sit4_heroID;
            for (int i = 0; i < 4; ++i)
            {
                if (heroID[i] != 0)
                {
                    Hero_Response data = Singleton<DataCenter>.Ins.mGameRoleSystemUiData.GetHero_ResponseByHeroId(heroID[i]);
                    if (data == null) continue;
                    
                    RoleData roleData = RoleDataMG.GetRoleDataForPlayer((int)data.herotid , data.herolv);
                    roleData._Level = data.herolv;
                    roleData.exptub = data.exptub;
                    roleData.SetEvoloveStar((int)data.advlv);
                    roleData._ImageIcon = Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(data.herotid).ImageIcon;
                    roleData.heroID = (int)data.herotid;
                    roleData.expQuality = (int)data.qualexp;   //经验值
                    roleData.SetQuality((int)data.quality , true);      //品质
                    // The duplicate test compares _ConfigId with the seat id, not with
                    // roleData.heroID; for example, seat id 1001 is skipped only if a stored role
                    // has _ConfigId 1001.
                    bool same = false;
                    foreach (RoleData role in Singleton<DataCenter>.Ins.m_YuanzhengData.choosedRole)
                    {
                        if (role._ConfigId == heroID[i])
                        {
                            same = true;
                            break;
                        }
                    }
                    if (same == false)
                    {
                        Singleton<DataCenter>.Ins.m_YuanzhengData.choosedRole.Add(roleData);
                    }

                    if (Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas.ContainsKey(roleData.heroID) == false)
                    {
                        Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas.Add(roleData.heroID, roleData);
                    }

                    roleData._skillDatas.SetTalentSkillLevel((int)data.tid_1, (int)data.lev_1);
                    roleData._skillDatas.SetTalentSkillLevel((int)data.tid_2, (int)data.lev_2);
                    roleData._skillDatas.SetTalentSkillLevel((int)data.tid_3, (int)data.lev_3);
                    roleData._skillDatas.SetTalentSkillLevel((int)data.tid_4, (int)data.lev_4);
                }
            }
        }
        //竞技场主战主队初始化
        public void ArenaOutFightHeroInit()
        {
            // In this variant, a hero without a server response falls back to the entry already
            // stored in m_PlayerData.m_RoleDatas under the seat id.
            heroID[0] = Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mArenaOutFightTeam.sit1_heroID;
            heroID[1] = Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mArenaOutFightTeam.sit2_heroID;
            heroID[2] = Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mArenaOutFightTeam.sit3_heroID;
            heroID[3] = Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mArenaOutFightTeam.sit4_heroID;
            for (int i = 0; i < 4; ++i)
            {
                if (heroID[i] != 0)
                {
                    Hero_Response data = Singleton<DataCenter>.Ins.mGameRoleSystemUiData.GetHero_ResponseByHeroId(heroID[i]);
                    RoleData roleData = null;
                    // hasTalent records whether a response exists, so the fallback path leaves
                    // talents untouched and never reads data, which is null there.
                    bool hasTalent = true;

                    if (data != null)
                    {
                        hasTalent = true;
                        roleData = RoleDataMG.GetRoleDataForPlayer((int)data.herotid , data.herolv);
                        roleData._Level = data.herolv;
                        roleData.exptub = data.exptub;
                        roleData.SetEvoloveStar((int)data.advlv);
                        roleData._ImageIcon = Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(data.herotid).ImageIcon;
                        roleData.heroID = (int)data.herotid;
                        roleData.expQuality = (int)data.qualexp;   //经验值
                        roleData.SetQuality((int)data.quality , true);      //品质
                    }
                    else
                    {
                        hasTalent = false;

                        if (Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas.ContainsKey(heroID[i]))
                        {
                            roleData = Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[heroID[i]];
                        }
                    }

                    // A seat with neither a response nor a stored role is skipped.
                    if (roleData == null) continue;

                    bool same = false;
                    foreach (RoleData role in Singleton<DataCenter>.Ins.m_ChallengeData.choosedRole)
                    {
                        if (role._ConfigId == heroID[i])
                        {
                            same = true;
                            break;
                        }
                    }
                    if (same == false)
                    {
                        Singleton<DataCenter>.Ins.m_ChallengeData.choosedRole.Add(roleData);
                    }

                    if (Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas.ContainsKey(roleData.heroID) == false)
                    {
                        Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas.Add(roleData.heroID, roleData);
                    }

                    if (hasTalent)
                    {
                        roleData._skillDatas.SetTalentSkillLevel((int)data.tid_1, (int)data.lev_1);
                        roleData._skillDatas.SetTalentSkillLevel((int)data.tid_2, (int)data.lev_2);
                        roleData._skillDatas.SetTalentSkillLevel((int)data.tid_3, (int)data.lev_3);
                        roleData._skillDatas.SetTalentSkillLevel((int)data.tid_4, (int)data.lev_4);
                    }
                }
            }
        }
        //节日试炼主战主队初始化
        public void ArcadeOutFightHeroInit()
        {
            // This uses the same fallback as ArenaOutFightHeroInit, but the chosen list lives in
            // ArcadeMG rather than DataCenter.
            heroID[0] = Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mArcadeOutFightTeam.sit1_heroID;
            heroID[1] = Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mArcadeOutFightTeam.sit2_heroID;
            heroID[2] = Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mArcadeOutFightTeam.sit3_heroID;
            heroID[3] = Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mArcadeOutFightTeam.sit4_heroID;
            for (int i = 0; i < 4; ++i)
            {
                if (heroID[i] != 0)
                {
                    Hero_Response data = Singleton<DataCenter>.Ins.mGameRoleSystemUiData.GetHero_ResponseByHeroId(heroID[i]);
                    RoleData roleData = null;
                    bool hasTalent = true;

                    if (data != null)
                    {
                        hasTalent = true;
                        roleData = RoleDataMG.GetRoleDataForPlayer((int)data.herotid , data.herolv);
                        roleData._Level = data.herolv;
                        roleData.exptub = data.exptub;
                        roleData.SetEvoloveStar((int)data.advlv);
                        roleData._ImageIcon = Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(data.herotid).ImageIcon;
                        roleData.heroID = (int)data.herotid;
                        roleData.expQuality = (int)data.qualexp;   //经验值
                        roleData.SetQuality((int)data.quality , true);      //品质
                    }
                    else
                    {
                        hasTalent = false;

                        if (Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas.ContainsKey(heroID[i]))
                        {
                            roleData = Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas[heroID[i]];
                        }
                    }

                    if (roleData == null) continue;

                    bool same = false;
                    foreach (RoleData role in Singleton<ArcadeMG>.Ins.m_ArcadeData.choosedRole)
                    {
                        if (role._ConfigId == heroID[i])
                        {
                            same = true;
                            break;
                        }
                    }
                    if (same == false)
                    {
                        Singleton<ArcadeMG>.Ins.m_ArcadeData.choosedRole.Add(roleData);
                    }

                    if (Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas.ContainsKey(roleData.heroID) == false)
                    {
                        Singleton<DataCenter>.Ins.m_PlayerData.m_RoleDatas.Add(roleData.heroID, roleData);
                    }

                    if (hasTalent)
                    {
                        roleData._skillDatas.SetTalentSkillLevel((int)data.tid_1, (int)data.lev_1);
                        roleData._skillDatas.SetTalentSkillLevel((int)data.tid_2, (int)data.lev_2);
                        roleData._skillDatas.SetTalentSkillLevel((int)data.tid_3, (int)data.lev_3);
                        roleData._skillDatas.SetTalentSkillLevel((int)data.tid_4, (int)data.lev_4);
                    }
                }
            }
        }

        //酒馆雇佣英雄初始化
        public void HireHeroInit()
        {
            heroID[0] = Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mOutFightTeam.sit1_heroID;
            heroID[1] = Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mOutFightTeam.sit2_heroID;
            heroID[2] = Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mOutFightTeam.sit3_heroID;
            heroID[3] = Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mOutFightTeam.sit4_heroID;
            // Every hero in mAllheroList is converted and passed to AddHireHero, with no filtering
            // by team or for duplicates here.
            foreach (Hero_Response responseData in Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mAllheroList.list)
            {
                RoleData roleData = RoleDataMG.GetRoleDataForPlayer((int)responseData.herotid , responseData.herolv);
                roleData._Level = responseData.herolv;
                roleData.exptub = responseData.exptub;
                roleData.SetEvoloveStar((int)responseData.advlv);
                roleData._ImageIcon = Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(responseData.herotid).ImageIcon;
                roleData.heroID = (int)responseData.herotid;
                roleData.expQuality = (int)responseData.qualexp;   //经验值
                roleData.SetQuality((int)responseData.quality , true);      //品质
                // Talent levels are applied after AddHireHero receives the object, so they reach
                // it through the same reference.
                Singleton<DataCenter>.Ins.mGameRoleSystemUiData.AddHireHero(roleData);

                roleData._skillDatas.SetTalentSkillLevel((int)responseData.tid_1, (int)responseData.lev_1);
                roleData._skillDatas.SetTalentSkillLevel((int)responseData.tid_2, (int)responseData.lev_2);
                roleData._skillDatas.SetTalentSkillLevel((int)responseData.tid_3, (int)responseData.lev_3);
                roleData._skillDatas.SetTalentSkillLevel((int)responseData.tid_4, (int)responseData.lev_4);
            }
        }
    #endregion
    #region 发送到服务器数据
		//发送创建角色协议
	    public void LogicRoleNameSend(string name)
	    {
	        CreateRole_Request _msg = new CreateRole_Request();
	        _msg.name = name;
	        BaseMonoMG<NetMG>.Ins.SendToMainSrv<CreateRole_Request>(Net.NetProtocol.CP_CREATE_ROLE, _msg);
	    }
		//发送到服务器服务器信息和设备信息，接收返回是否登陆成功，是否为新创建，返回给登陆服务器信息
	    public void LogicSrvSelectSend(int sid)
	    {
			// The spinner is shown before sending, and nothing in this method hides it.
			MoreMessageSpin.Ins.Show();
            LoginP_Request _msg = new LoginP_Request();
	        _msg.uid = Singleton<DataCenter>.Ins.mGameLoginLogicData.loginInfo.u_id;
	        _msg.srvidx = sid;

			_msg.device = SystemInfo.deviceModel;
			_msg.system = SystemInfo.operatingSystem;
            // For example, a stored Version "1.2" and SubVersion 3 give "1.2.3"; absent keys fall
            // back to the VersionNsLogic defaults.
            _msg.version = PlayerPrefs.GetString("Version", VersionNsLogic.s_BigVersion) + "." + PlayerPrefs.GetInt("SubVersion", VersionNsLogic.s_subVersion);

            //准备实现设备认证
            string uniqueStr = string.Empty;
            // ReturnMacAddressAndroid returns an empty string when its Java calls fail, so
            // uniqueness may be empty.
            uniqueStr = ReturnMacAddressAndroid();
            _msg.uniqueness = uniqueStr;


	        // The chosen server index is persisted before the request goes out, whatever the reply
	        // turns out to be.
	        if (LoginDataMG.getValue("srv_sid") == string.Empty)
	        {
	            LoginDataMG.addValue("srv_sid", sid.ToString());
	        }
	        else
	        {
	            LoginDataMG.setValue("srv_sid", sid.ToString());
	        }
	        BaseMonoMG<NetMG>.Ins.SendToMainSrv<Cmd.LoginP_Request>(Net.NetProtocol.CP_READY_LOGIN, _msg); 
	    }
		//发送逻辑服认证信息到逻辑服
	    public void LogicSrvLogin()
	    {
	        logicSrvInfo = Singleton<DataCenter>.Ins.mGameLoginLogicData.logicSrvInfo;
	        // Without logic server info nothing connects, and only an error is logged.
	        if (logicSrvInfo != null)
	        {
	            // The handler is registered before StartConnect, so an EndConnect raised during
	            // the connect call is not missed.
	            EventMG.NetEvent.AddFunc(NetEventType.EndConnect, ListenConnect);
	            BaseMonoMG<NetMG>.Ins.StartConnect(Singleton<DataCenter>.Ins.mGameLoginLogicData.logicSrvInfo.logicServIP,
	                                               Singleton<DataCenter>.Ins.mGameLoginLogicData.logicSrvInfo.logicServPort,
	                                               ServerID.MainSrv);
	        }
	        else
	        {
	            DebugEx.Error("Doesn't have logic srv info!");
	        }
	    }
		//逻辑服认证的结果处理
	    private void ListenConnect(System.Object _Obj)
	    {
	        // The account uid and ticket are the first message sent on the new connection.
	        Login_Request _login = new Login_Request();
	        _login.uid = Singleton<DataCenter>.Ins.mGameLoginLogicData.loginInfo.u_id;
	        _login.ticket = Singleton<DataCenter>.Ins.mGameLoginLogicData.loginInfo.ticket;
	        BaseMonoMG<NetMG>.Ins.SendToMainSrv<Login_Request>(Net.NetProtocol.CP_LOGIN_SRV, _login);
	        // Unregistering after the send makes the handler one-shot, so later EndConnect events
	        // do not resend the login.
	        EventMG.NetEvent.DelFunc(NetEventType.EndConnect, ListenConnect);
	    }
	#endregion
    #region 创建角色特效过度
		//筛选文本
	    public static CreateNameResult hasCrossScriptRisk(string str)
	    {
	        // The pattern accepts 3 to 11 characters, each a letter, a digit or a character from
	        // the CJK range in the class; for example, "ab" fails with TextError while "abc1"
	        // moves on to the keyword check, and a null string makes IsMatch throw.
	        Regex regex = new Regex("^([一-龥]|[a-zA-Z0-9]){3,11}$");
	        if (!regex.IsMatch(str))
	        {
	            return CreateNameResult.TextError;
	        }

            // The match is a case-sensitive substring test, so any configured keyword found
            // anywhere in the name rejects it.
            foreach (var value in Singleton<ConfigMG>.Ins.m_KeyWordTable.GetConfig())
            {
                if (str.Contains(value.Value.KeyWord))
                {
                    return CreateNameResult.TextKeyWord;
                }
            }

	        return CreateNameResult.OK;
	    }
		//筛选文本
	    public static CreateNameResult hasCantionsSensitiveKey(string str)
	    {
            // This runs the same keyword scan as hasCrossScriptRisk without the character-set and
            // length rule.
            foreach (var value in Singleton<ConfigMG>.Ins.m_KeyWordTable.GetConfig())
            {
                if (str.Contains(value.Value.KeyWord))
                {
                    return CreateNameResult.TextKeyWord;
                }
            }
	        return CreateNameResult.OK;
	    }
		//启动第一个关卡
	    public static void PlayFirstLevel()
	    {
	        // The tutorial starts only when m_LastNewbies is 0, with FirstLevelFinished passed as
	        // its completion callback.
	        if (Singleton<DataCenter>.Ins.m_PlayerData.m_LastNewbies == 0)
	        {
	            TutorialExperienceGuide.Init(FirstLevelFinished);
	        }
	    }
		//第一个关卡完成
		public static void FirstLevelFinished(object _Obj)
		{
            // On the first hero creation the flag is cleared and the award panel is shown instead
            // of reporting progress, so the next call takes the other branch.
            if (Singleton<DataCenter>.Ins.mGameLoginLogicData.IsFirstCreateHero)
            {
                Singleton<DataCenter>.Ins.mGameLoginLogicData.IsFirstCreateHero = false;
                UiFactory.Ins.ShowModalUI(UiPrefabName.CreateRoleSuccessAward, false, UIEffectType.None);
                return;
            }

            Cmd.Count_Request msg = new Cmd.Count_Request();
            // The reported value is m_LastNewbies + 1 (a counter of 0 sends 1); the counter is
            // then reset and the main team is requested.
            msg.num = Singleton<DataCenter>.Ins.m_PlayerData.m_LastNewbies +1;
            BaseMonoMG<NetMG>.Ins.SendToMainSrv<Cmd.Count_Request>(Net.NetProtocol.CP_SET_NEWBIES, msg);
            Singleton<DataCenter>.Ins.m_PlayerData.m_LastNewbies = 0;
            Singleton<GlobalMG>.Ins.m_LoginControl.GetTeamFromSrvReadyToMainScene();
		}
	#endregion
	#region 改
		//跳过CG播放,运行到界面
		public void PlayCG()
		{
			// PlayStartCG is started by name, plays nothing itself and goes straight to
			// GotoRoleCreate through the global login control.
			StartCoroutine("PlayStartCG");
		}
			//播放开始CG
			IEnumerator PlayStartCG()
			{
				
				Singleton<GlobalMG>.Ins.m_LoginControl.GotoRoleCreate();
				yield return null;
			}
		//发送MainSrv获取队伍信息
		public void GetTeamFromSrvReadyToMainScene()
		{
			GetTeam_Request _msgSetArray = new Cmd.GetTeam_Request();
			_msgSetArray.uid = Singleton<DataCenter>.Ins.m_PlayerData.PlayerId;
			_msgSetArray.type = TeamType.TT_Main;
			// This asks for the TT_Main team of the current player id, sending the message with
			// object as the type argument.
			BaseMonoMG<NetMG>.Ins.SendToMainSrv<object>( Net.NetProtocol.CP_GET_TEAM, _msgSetArray );
		}
		//随机名
		void RandomNameInit()
		{
			// The lists are cleared first so a repeat call does not duplicate entries; each config
			// row adds one first part and one second part, which keeps both lists the same length.
			FirstNames.Clear();
			SecondNames.Clear();
			foreach (var value in Singleton<ConfigMG>.Ins.m_RandomNameTable.GetConfig())
			{
				FirstNames.Add(value.Value.RandomName1);
				SecondNames.Add(value.Value.RandomName2);
			}
		}
		//取随机名
		public string OnRandomName()
		{
			// Random.Range with ints excludes its upper bound, so indexes stay in range and the
			// two parts are drawn independently; with empty lists Range returns 0 and the indexing
			// throws.
			int num = UnityEngine.Random.Range(0, FirstNames.Count);
			string name = FirstNames[num];
			num = UnityEngine.Random.Range(0, SecondNames.Count);
			name += SecondNames[num];
			
			return name;
		}
	#endregion
	#region 产生账号密码
		//product名字
		public static string ProduceUserName()
		{
		    string str = string.Empty;
		    // The input is "Uid" followed by a yyyyMMddHHmmss timestamp and a number from 1 to
		    // 9999, so two calls within the same second can still differ.
		    str = "Uid" + System.DateTime.Now.ToString("yyyyMMddHHmmss")
		        + UnityEngine.Random.Range(1, 10000);
		
		    char[] charAy = str.ToCharArray();
		    int len = charAy.Length;
		    uint hash = Hash(charAy, len);
		    str = hash.ToString();
		
		    return str;
		}
		//加密
		private static uint Hash(char[] binBuf, int len)
		{
		    uint nHash = 0;
		    for (int i = 0; i < len; i++)
		        nHash = nHash * 131 + binBuf[i];      
		    // The result always lies between 134217728 and 2147483647, so ProduceUserName returns
		    // 9 or 10 digits.
		    return ((nHash & 0x7fffffff) | 0x08000000);
		}
		//product密码
		public static string ProduceUserPassword()
		{
		    string str = string.Empty;
		    // Because max is exclusive, the password is a six-digit number from 100000 to 999998.
		    str = CryptoRandomRange(100000, 999999).ToString();
		    return str;
		}
		//在[min, max)内取随机数
		private static int CryptoRandomRange(int min, int max)
		{
		    uint range = (uint)(max - min);
		    // Values at or above limit are redrawn so every residue of range is equally likely;
		    // for range 899999, uint.MaxValue % 899999 = 172067, which makes limit 4294795228.
		    // This requires max > min, since a range of 0 makes this modulo throw
		    // DivideByZeroException.
		    uint limit = uint.MaxValue - (uint.MaxValue % range);
		    byte[] buf = new byte[4];
		    RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider();
		    uint value;
		    do
		    {
		        rng.GetBytes(buf);
		        value = BitConverter.ToUInt32(buf, 0);
		    } while (value >= limit);
		    return min + (int)(value % range);
		}
		//获得设备id
		public static string GetDeviceID()
		{
			// The Unity device identifier is only logged; the value returned is the Wi-Fi MAC
			// result, which is empty if it could not be read.
			string uniqueStr = SystemInfo.deviceUniqueIdentifier;
		
			//准备实现设备认证
			DebugEx.PDebug(("uniqueStr" + uniqueStr));
		
	
			uniqueStr = ReturnMacAddressAndroid();
			return uniqueStr;
		}
		//获取设备mac地址android
		private static string ReturnMacAddressAndroid()
		{        
			AndroidJavaObject obj_WifiManager;
			string macAddress = string.Empty;
			try
			{
				// The using block disposes the activity proxy once the Wi-Fi service object has
				// been taken from it.
				using (AndroidJavaObject obj_Activity = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity"))
				{
					obj_WifiManager = obj_Activity.Call<AndroidJavaObject>("getSystemService", "wifi");
				}
				macAddress = obj_WifiManager.Call<AndroidJavaObject>("getConnectionInfo").Call<string>("getMacAddress");
			}
			catch (Exception current)
			{
				// Any failure in the Java calls ends here, and the method then returns the empty
				// string.
				DebugEx.Error("Request MAC address error: " + current.ToString());
			}
			return macAddress;
		}
	#endregion
}
