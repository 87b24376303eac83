/*
 * Runs a class-change screen that shows the two classes listed in the config of s_RoleData and
 * swaps the hero to the one the player picks. The first Update builds both candidate models.
 * Clicking a model steps it out through MoveRole and SelectRoleGameObject, and fills in the
 * description, the change item and the talents. The Transfer button checks the equipment and item
 * count, may offer a token purchase, and then sends HeroChange_Request. The reply comes back
 * through s_Instance to OnReciveTransferOKData, whose coroutine applies the new data, sets
 * m_iOpStep to 2 and starts the fireworks loop in Update.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Holoville.HOTween;
using Cmd;
using ProtoBuf;

public class TransferDetailLogic : MonoBehaviour 
{
	/// <summary>
	/// Panels holding the first and second candidate; CreateRole compares against them to choose
	/// the click handler and the NoRole placeholder.
	/// </summary>
	private GameObject m_LeftNode;
	private GameObject m_RightNode;

	/// <summary>
	/// Null when the matching class id in the config is 0.
	/// </summary>
	private iCombatInstance m_LeftRoleInstance;
	private iCombatInstance m_RightRoleInstance;
	
	/// <summary>
	/// Role currently stepped out, or null. Comparing it with m_LeftRoleInstance chooses item 1 or
	/// class 1 over item 2 or class 2.
	/// </summary>
	private iCombatInstance m_SelectRoleInstance;
	private iCombatInstance m_LastRoleInstance;
	
	/// <summary>
	/// Local distance a role moves down when stepped out and up when stepped back, so the two moves
	/// cancel.
	/// </summary>
	private float m_fRoleOffsetValue = 60f;
	
	private ActorConfig m_ActorConfig;
	
	private GameObject m_IntroPanelGo;
	private GameObject m_TransferDescNode;
	private GameObject m_TransferOKNode;
	
	private GameObject m_SkillDetailNode;
	
	/// <summary>
	/// Hero being changed; it must be set before the first Update, because CreateRole() does
	/// nothing when it is null.
	/// </summary>
	public static RoleData s_RoleData = null;
	
	public bool m_bCreateRole = false;
	/// <summary>
	/// True while a step-out or step-back tween runs; the tween completion callbacks clear it.
	/// </summary>
	public bool m_bLock = false;
	/// <summary>
	/// Time after which Update picks the next idle or start animation.
	/// </summary>
	private float m_ChangeAnimTime = 0f;
	
	private float m_fIntroPaneY = 0f;
	/// <summary>
	/// 0 while choosing, 1 once the success sequence starts, 2 when it ends. Any nonzero value
	/// makes role clicks close the screen; 2 drives the fireworks.
	/// </summary>
	private int m_iOpStep = 0;
	/// <summary>
	/// Transfer clicks are ignored until Time.time passes this value.
	/// </summary>
	private float m_fLastStartTime = 0f;
	
	/// <summary>
	/// Owned count of the change item, set by ShowTransferItem; zero leads to the purchase prompt.
	/// </summary>
	private int m_iItemCount = 0;
	
	/// <summary>
	/// Held until TransterSuccess applies it after its delays.
	/// </summary>
	private Hero_Response m_HreoResponse = null;
	private GameObject m_OKEffectNode;
	private GameObject m_YanHuaNode;
	
	/// <summary>
	/// Shop entry being bought; when non-null, its ID goes out as shopidx.
	/// </summary>
	private ShopConfig m_ItemInShopConfig = null;
	
	
	/// <summary>
	/// Length 4 bounds both the talent fill loop and the Item0 to Item3 slots.
	/// </summary>
	private TalentSkillConfig[] m_Talents = new TalentSkillConfig[4]; 
	
	public static TransferDetailLogic s_Instance = null;
	
	private float m_fPlayYanHuaTime;
	
	void Start ()
	{
		// Lets CP_HERO_CHANGE_Handler reach this screen; OnDestroy clears it.
		s_Instance = this;
		
		UnityUtility.FindChildTraversing(this.gameObject.transform,"LeftPanel",ref m_LeftNode);
		UnityUtility.FindChildTraversing(this.gameObject.transform,"RightPanel",ref m_RightNode);
		
		UnityUtility.FindChildTraversing(this.gameObject.transform,"IntroPanel",ref m_IntroPanelGo);
		UnityUtility.FindChildTraversing(this.gameObject.transform,"TransferDescNode",ref m_TransferDescNode);
		
		// SkillDetailNode is looked up under TransferDescNode, so that node must be found first.
		UnityUtility.FindChildTraversing(m_TransferDescNode.transform,"SkillDetailNode",ref m_SkillDetailNode);
		m_SkillDetailNode.SetActive(false);
		
		m_TransferDescNode.SetActive(false);
		
		UnityUtility.FindChildTraversing(this.gameObject.transform,"TransferOKNode",ref m_TransferOKNode);
		m_TransferOKNode.SetActive(false);
		
		UIEventListener.Get(m_TransferOKNode.gameObject).onClick = this.OnBackBtnClicked;
		
		
		
		GameObject FirstTextNode = this.gameObject.transform.Find("FirstTextNode").gameObject;
		UnityUtility.SetChildObjectLocalication(FirstTextNode,"OpText","ClassText_001");
		UnityUtility.SetChildObjectLocalication(FirstTextNode,"TileText","ClassText_002");
		UnityUtility.SetChildObjectLocalication(this.m_IntroPanelGo,"OpText","ClassText_003");
		
		UnityUtility.SetChildObjectLocalication(m_TransferOKNode,"OpText","ClassText_004");
		UnityUtility.SetChildObjectLocalication(m_TransferOKNode,"NameLabel","ClassText_005");
		
		// The intro panel is parked at screen height and slides down to Y 40 when a role steps
		// out.
		m_fIntroPaneY = Screen.height;
		
		UnityUtility.SetGameObjectLocalY(m_IntroPanelGo,m_fIntroPaneY);
		m_IntroPanelGo.SetActive(false);
		
		m_OKEffectNode = this.transform.Find("OKEffectNode").gameObject;
		m_OKEffectNode.SetActive(false);
		
		m_YanHuaNode = this.transform.Find("YanHuaNode").gameObject;
		m_YanHuaNode.SetActive(false);
		
		Transform Transfer = m_TransferDescNode.transform.Find("Transfer");
		if (Transfer != null)
		{
			UIEventListener.Get(Transfer.gameObject).onClick = this.OnTransferBtnClicked;
		}
		
		GameObject go = null;
		UnityUtility.FindChildTraversing(this.gameObject.transform,"BackButton",ref go);
		if (go != null)
		{
			UIEventListener.Get(go).onClick = this.OnBackBtnClicked;
		}
		
		// Starting at the current time drops a Transfer click made in this same frame.
		m_fLastStartTime = Time.time;
	}

	void OnDestroy()
	{
		s_Instance = null;
	}
	
	/// <summary>
	/// Toggles the UIButton on the Transfer child; it does nothing if either the child or the
	/// button is absent.
	/// </summary>
	void SetTransferBtnEnable(bool bEnable)
	{
		Transform Transfer = m_TransferDescNode.transform.Find("Transfer");
		if (Transfer != null)
		{
			UIButton btn = Transfer.gameObject.GetComponent<UIButton>();
			if (btn != null)
			{
				btn.isEnabled = bEnable;
			}
		}
	}

	/// <summary>
	/// Finds s_RoleData in choosedRole by reference, falling back to index 0, and opens the hero
	/// backpack on that hero. It runs as the callback of the unequip alert.
	/// </summary>
	void ShowUnloadWeapon()
	{
		int iHeroIndex = 0;
		for (int i = 0;i < Singleton<DataCenter>.Ins.m_PlayerData.choosedRole.Count;i++)
		{
			if (s_RoleData == Singleton<DataCenter>.Ins.m_PlayerData.choosedRole[i])			
			{
				iHeroIndex = i;
				break;
			}
		}
		
		Singleton<DataCenter>.Ins.mGameRoleSystemUiData.CurrentSelectHero = iHeroIndex;
		UiFactory.Ins.ShowUI(UiPrefabName.HeroBackPack, false, false, UIEffectType.PopOut, true);
	}
	
	/// <summary>
	/// A null config hides both the highlight and the detail box. Otherwise the box is aligned to
	/// the item's x, and past x 80 it is shifted left and mirrored. For example, an item at x 120
	/// puts the box at -120 with the background turned 180 degrees, while an item at x 0 gives x 0
	/// and no mirroring.
	/// </summary>
	public void SelectItemObject(GameObject go,SkillMainConfig sc)
	{
		UnityUtility.SetChildObjectVisible(go,"HighlightBackground",sc != null);
		
		m_SkillDetailNode.SetActive(sc != null);
		if (sc != null)
		{
			Vector3 desPos = m_SkillDetailNode.transform.localPosition;
			desPos.x = go.transform.localPosition.x;
			
			Transform BG = m_SkillDetailNode.transform.Find("Background");
			
			if (desPos.x > 80)
			{
				desPos.x -= 240f;
				
				BG.localRotation = Quaternion.Euler(new Vector3(0,180f,0));
			}
			else
			{
				BG.localRotation = Quaternion.Euler(new Vector3(0,0,0));
			}
			
			m_SkillDetailNode.transform.localPosition = desPos;

			UnityUtility.SetChildObjectLocalication(m_SkillDetailNode,"DescLabel",sc.Describe);
			UnityUtility.SetChildObjectLocalication(m_SkillDetailNode,"NameLabel",sc.Name);
		}
	}
	
	void OnTransferBtnClicked(GameObject obj)
	{
		
		// Half-second debounce: a click at t=10 sets 10.5, and clicks are dropped until Time.time
		// exceeds 10.5.
		if (m_fLastStartTime >= Time.time)
		{
			return;
		}
		m_fLastStartTime = Time.time + 0.5f;
		
		// A nonzero equipment slot 3 blocks the change and raises an alert whose confirm calls
		// ShowUnloadWeapon.
		if (s_RoleData._equipments[3] != 0)
		{
			BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert,
			                                             GameAlertType.kPopNormal,
			                                             MsgAlertType.kMsgSecondAlert,
			                                             new CombatEventData(210000055),
			                                             ShowUnloadWeapon,null);			
			return;
		}
		
		// Reset so that a change using an owned item sends shopidx 0.
		m_ItemInShopConfig = null;
		if (m_iItemCount == 0)
		{
			int ItemId = m_SelectRoleInstance == m_LeftRoleInstance ? m_ActorConfig.ClassChangeItem1  : m_ActorConfig.ClassChangeItem2;
			
			m_ItemInShopConfig = UnityUtility.GetStoreConfigFromItmeID(ItemId);
			
			
			// The prompt shows the item's shop price; confirming calls OnClickSpeedToken.
			BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert,
														 GameAlertType.kPopWithCombatEventData,
			                                             MsgAlertType.kMsgSecondAlert,
			                                             new CombatEventData(210000056,m_ItemInShopConfig.Price.ToString(),false,false),
			                                             OnClickSpeedToken,null);
			
			return;
		}
		
		SendTransferDataToServer();
	}
	
	void OnClickSpeedToken()
	{
		if (m_ItemInShopConfig == null)
			return;
		
		// Only when enough tokens are reported does it broadcast the negative price as a token
		// change and send the request.
		bool enough = Singleton<GlobalMG>.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox(ResourceType.TOKEN,m_ItemInShopConfig.Price, true);
		if (enough)
		{
			Singleton<NotificationMG>.Ins.Broadcast<int>(AllEvent.Player_Token_Change,-m_ItemInShopConfig.Price);
			
			SendTransferDataToServer();
		}
	}
	
	/// <summary>
	/// Builds the request from the current selection: the left role sends ClassChange1 and the
	/// right sends ClassChange2. shopidx is set only after a purchase prompt.
	/// </summary>
	void SendTransferDataToServer()
	{
		HeroChange_Request request = new HeroChange_Request();
		request.herotid = s_RoleData.heroID;		
		request.templateidx = m_ActorConfig.ID;
		request.shopidx = m_ItemInShopConfig != null ? m_ItemInShopConfig.ID : 0;
		request.changeidx = m_SelectRoleInstance == m_LeftRoleInstance ? m_ActorConfig.ClassChange1 : m_ActorConfig.ClassChange2;
		
		BaseMonoMG<NetMG>.Ins.SendToMainSrv<HeroChange_Request>(Net.NetProtocol.CP_HERO_CHANGE,request);
	}
	
	/// <summary>
	/// Rebuilds the selected model from s_RoleData, which still holds the old data, stores the
	/// reply, and starts TransterSuccess by name.
	/// </summary>
	public void OnReciveTransferOKData(Hero_Response heroData)
	{			
		DestroyObject(m_SelectRoleInstance.gameObject);
		
		Transform parent = m_SelectRoleInstance.transform.parent.transform;
		m_SelectRoleInstance = (new UIPlayerCreator()).CreateIns(s_RoleData,parent); 
		
		m_HreoResponse = heroData;
		
		StartCoroutine("TransterSuccess");
		
	}
	
	/// <summary>
	/// Shows the success sequence. It hides the selection effect, switches to the OK node and
	/// centres the role. After one second it replays the OK effect, and after another it applies
	/// the reply, rebuilds the model, titles it with the new name and starts the fireworks.
	/// </summary>
	IEnumerator TransterSuccess()
	{
		Transform LastroleTransform = m_SelectRoleInstance.transform.parent.transform;
		GameObject SelectEffectNode = LastroleTransform.Find("SelectEffectNode").gameObject;
		SelectEffectNode.SetActive(false);
		
		++m_iOpStep;
			
		m_TransferDescNode.SetActive(false);
		
		m_TransferOKNode.SetActive(true);
		UnityUtility.SetChildObjectVisible(m_TransferOKNode,"NameLabel",false);
		
		m_IntroPanelGo.SetActive(false);
		
		Vector3 LastcurPos = LastroleTransform.localPosition;
		// Negating the panel's x centres the role on screen. For example, a panel at x -200 puts
		// the role at +200 local, which gives 0 overall.
		LastcurPos.x = -LastroleTransform.parent.localPosition.x;
		LastcurPos.y = -20;
		LastroleTransform.localPosition = LastcurPos;
		
		yield return new WaitForSeconds(1.0f);

		// Turning the node off and then on restarts the effect even if it was already active.
		m_OKEffectNode.SetActive(false);
		m_OKEffectNode.SetActive(true);

		yield return new WaitForSeconds(1.0f);
		
		DestroyObject(m_SelectRoleInstance.gameObject);
		
		if (m_HreoResponse != null)
		{
			s_RoleData.SetCommonDataByConfigId(m_HreoResponse.herotid,false);
			
			// The talent ids are passed in slot order tid_1 to tid_4.
			int[] iNewTalents = new int[]{
				m_HreoResponse.tid_1,
				m_HreoResponse.tid_2,
				m_HreoResponse.tid_3,
				m_HreoResponse.tid_4
			};
			
			s_RoleData._skillDatas.ChangeTalentSkillConfig(iNewTalents);
			
			// Cleared so the same reply is applied only once.
			m_HreoResponse = null;					
		}

		m_SelectRoleInstance = (new UIPlayerCreator()).CreateIns(s_RoleData,LastroleTransform); 		
		Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Role_Out_Fight_Refresh);
		UnityUtility.SetRoleAnimationScale(m_SelectRoleInstance.gameObject,Vector3.one);
		
		GameObject titleGo = LastroleTransform.parent.Find("Title").gameObject;
		Vector3 vTitleLocalPos = titleGo.transform.localPosition;
		vTitleLocalPos.x = -LastroleTransform.parent.localPosition.x;
		titleGo.transform.localPosition = vTitleLocalPos;
		titleGo.SetActive(true);
		
		ActorCommonConfig acc = Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(s_RoleData._ConfigId);
		UnityUtility.SetChildObjectLocalication(LastroleTransform.parent.gameObject,"Title",acc.Name);
		
		
		
		UnityUtility.SetChildObjectVisible(m_TransferOKNode,"NameLabel",true);
		
		++m_iOpStep;
		
		m_YanHuaNode.SetActive(false);
		m_YanHuaNode.SetActive(true);
		// The first fireworks replay in Update comes 1.2 s later.
		m_fPlayYanHuaTime = Time.time + 1.2f;
		
		yield return null;
	}
	
	void OnLeftBtnClicked(GameObject obj)
	{
		SelectRoleGameObject(m_LeftRoleInstance);
	}
	
	void OnRightBtnClicked(GameObject obj)
	{
		SelectRoleGameObject(m_RightRoleInstance);
	}
	
	/// <summary>
	/// Once a transfer has started, any role click closes the screen. Clicks are also ignored
	/// during a tween. With no selection the clicked role steps out, and clicking the selected role
	/// steps it back. Clicking the other role while one is selected does nothing.
	/// </summary>
	void SelectRoleGameObject(iCombatInstance instance)
	{
		if (m_iOpStep != 0)
		{
			OnBackBtnClicked(null);
			return;
		}
		
		if (m_bLock)
			return;
		
		if (m_SelectRoleInstance == null)
		{
			m_bLock = true;
			
			m_SelectRoleInstance = instance;
			MoveRole(m_SelectRoleInstance,false);
		}
		else if (instance == m_SelectRoleInstance)
		{
			m_bLock = true;
			
			m_LastRoleInstance = m_SelectRoleInstance;
			m_SelectRoleInstance = null;
			
			MoveRole(m_LastRoleInstance,true);
		}
	}
	
	
	/// <summary>
	/// Tweens the role's parent for 0.5 s while playing "run". Stepping out moves it down 60,
	/// scales it to 1.44, slides the intro panel from screen height to Y 40 above the role and
	/// mirrors the description node. Stepping back moves it up 60, scales it to 1.2, slides the
	/// intro panel back up and shows the other panel again.
	/// </summary>
	void MoveRole(iCombatInstance instance,bool bStepBack)
	{
		Transform transform = instance.transform.parent.transform;
		Vector3 parentLocalPosition = transform.localPosition;
		
		DBAnimator da = instance.transform.GetComponentInChildren<DBAnimator>();
		da.CrossFade("run",0.3f);
		
		UnityUtility.SetChildObjectVisible(transform.parent.gameObject,"Title",bStepBack);
		UnityUtility.SetChildObjectVisible(this.gameObject,"FirstTextNode",bStepBack);
		
		if (bStepBack)
		{
			parentLocalPosition.y += m_fRoleOffsetValue;
			HOTween.To(transform,0.5f,new TweenParms().Prop("localPosition", parentLocalPosition).OnComplete(_OnStepBackToPos));
			HOTween.To(transform,0.5f,"localScale",new Vector3(1.2f,1.2f,1));
			
			UnityUtility.SetChildObjectVisible(m_IntroPanelGo,"OpText",false);			
			Vector3 desPos = m_IntroPanelGo.transform.localPosition;
			desPos.y = m_fIntroPaneY;
			HOTween.To(m_IntroPanelGo.transform,0.5f,"localPosition",desPos);
			
			if (instance == m_LeftRoleInstance)
			{
				m_RightNode.SetActive(true);
			}
			else
			{
				m_LeftNode.SetActive(true);
			}
		}
		else
		{			
			// The 60 s delay stops Update from changing animation mid-tween; _OnStepOutToPos then
			// sets a 1 to 3 s delay.
			m_ChangeAnimTime = Time.time + 60f;
			
			parentLocalPosition.y -= m_fRoleOffsetValue;
			HOTween.To(transform,0.5f,new TweenParms().Prop("localPosition", parentLocalPosition).OnComplete(_OnStepOutToPos));
			HOTween.To(transform,0.5f,"localScale",new Vector3(1.44f,1.44f,1));
			
			m_IntroPanelGo.SetActive(true);
			UnityUtility.SetChildObjectVisible(m_IntroPanelGo,"OpText",false);
			Vector3 desPos = m_IntroPanelGo.transform.localPosition;
			desPos.y = m_fIntroPaneY;
			desPos.x = transform.parent.transform.localPosition.x;
			m_IntroPanelGo.transform.localPosition = desPos;
			
			desPos.y = 40;
			HOTween.To(m_IntroPanelGo.transform,0.5f,"localPosition",desPos);
			
			Vector3 descPos = m_TransferDescNode.transform.localPosition;
			// Places the description on the opposite side: an intro panel at x -200 puts the
			// description at +200.
			descPos.x = -desPos.x;
			m_TransferDescNode.transform.localPosition = descPos;
			
			if (instance == m_LeftRoleInstance)
			{
				UnityUtility.SetChildObjectLocalication(m_IntroPanelGo,"Label",m_ActorConfig.ClassText2);
				UnityUtility.SetChildObjectLocalication(m_TransferDescNode,"EmploymentLabel",m_ActorConfig.ClassText3);
				
				ShowTransferItem(m_ActorConfig.ClassChangeItem1,m_ActorConfig.ClassChange1);
				m_RightNode.SetActive(false);
			}
			else
			{
				UnityUtility.SetChildObjectLocalication(m_IntroPanelGo,"Label",m_ActorConfig.ClassText4);
				UnityUtility.SetChildObjectLocalication(m_TransferDescNode,"EmploymentLabel",m_ActorConfig.ClassText5);
				
				ShowTransferItem(m_ActorConfig.ClassChangeItem2,m_ActorConfig.ClassChange2);
				m_LeftNode.SetActive(false);
			}
		}

		// The description is visible only while a role is stepped out.
		m_TransferDescNode.SetActive(!bStepBack);
	}
	
	/// <summary>
	/// Shows the change item's icon and a label with its owned count, such as "name x1(3)". A count
	/// of zero is wrapped in a different NGUI colour tag. It then refills m_Talents with up to four
	/// talents of the target class, in dictionary enumeration order, and draws each slot.
	/// </summary>
	void ShowTransferItem(int Itemid,int iActoID)
	{
		Transform Transfer = m_TransferDescNode.transform.Find("ItemNode");
		if (Transfer == null)
			return;
		
		ItemConfig ic = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(Itemid);
		UnityUtility.SetChildObjectImage(Transfer.gameObject,"ItemIcon",ic.IconAtlas,ic.IconName,new Vector2(64f,64f));
		
		m_iItemCount = Singleton<GlobalMG>.Ins.m_PlayDataController.GetItemNumByConfigId(Itemid);
		
		string strLabel = string.Empty;
		if (m_iItemCount > 0)
		{
			strLabel = "[14b230]" + Localization.instance.Get(ic.NameKey) + " x1(" + m_iItemCount.ToString() + ")";
		}
		else
		{
			strLabel = "[14b230]" + Localization.instance.Get(ic.NameKey) + " x1([c62100]0[14b230])";
		}
		
		UnityUtility.SetChildObjectValue(Transfer.gameObject,"ItemLabel",strLabel);
		
		
		Dictionary<int,TalentSkillConfig> TalentsSkill = RoleSkillDatas.GetTalentSkillsByActorConfigId(iActoID);
		
		for (int i = 0; i < m_Talents.Length; ++i)
		{
			m_Talents[i] = null;
		}
		
		int iIndex = 0;
		
		foreach(KeyValuePair<int,TalentSkillConfig> ks in TalentsSkill)
		{
			m_Talents[iIndex] = ks.Value;
			
			++iIndex;
			
			if (iIndex == m_Talents.Length)
				break;
		}
		
		GameObject SkillNode = m_TransferDescNode.transform.Find("SkillNode").gameObject;
		for (int i = 0; i < m_Talents.Length; ++ i)
		{
			ShowSkillItem(SkillNode,i);
		}
	}
	
	/// <summary>
	/// Uses the child named Item plus the index. An empty slot is hidden; a filled one gets its
	/// icon, and this script and the skill config are handed to its TransferSkillItem.
	/// </summary>
	void ShowSkillItem(GameObject parentGO,int iIndex)
	{
		GameObject SkillNodeItem = parentGO.transform.Find("Item" + iIndex.ToString()).gameObject;
		
		if (m_Talents[iIndex] != null)
		{
			SkillNodeItem.SetActive(true);
			UnityUtility.SetChildObjectVisible(SkillNodeItem,"HighlightBackground",false);
			
			SkillMainConfig sc = Singleton<ConfigMG>.Ins.m_SkillMainTable.GetConfigByKey(m_Talents[iIndex].Skill);
			
			TransferSkillItem tki = SkillNodeItem.GetComponent<TransferSkillItem>();
			if (tki != null)
			{
				tki.m_ParentScript = this;
				tki.m_SkillConfig = sc;
			}
			
			UnityUtility.SetChildObjectImage(SkillNodeItem,"ItemIcon",sc.SkillIconAtlas,sc.SkillIconName);
		}
		else
		{
			SkillNodeItem.SetActive(false);
		}
	}
	
	
	/// <summary>
	/// Unlocks the screen and hides the intro panel, then fades both models from run to idle.
	/// </summary>
	void _OnStepBackToPos()
	{
		m_bLock = false;
		m_IntroPanelGo.SetActive(false);
		
		if (m_LeftRoleInstance != null)
		{
			DBAnimator da = m_LeftRoleInstance.transform.GetComponentInChildren<DBAnimator>();
			da.CrossFade("run",0.3f);
			da.CrossFade("idle",0.3f);
		}
		
		if (m_RightRoleInstance != null)
		{
			DBAnimator da1 = m_RightRoleInstance.transform.GetComponentInChildren<DBAnimator>();
			da1.CrossFade("run",0.3f);
			da1.CrossFade("idle",0.3f);
		}
	}
	
	/// <summary>
	/// Sets the selected model to idle, unlocks the screen, schedules the first random animation 1
	/// to 3 s ahead and shows the intro hint text.
	/// </summary>
	void _OnStepOutToPos()
	{
		DBAnimator da = m_SelectRoleInstance.transform.GetComponentInChildren<DBAnimator>();
		da.CrossFade("idle",0.3f);
		
		m_bLock = false;
		m_ChangeAnimTime = Time.time + Random.Range(1.0f,3.0f);
		
		UnityUtility.SetChildObjectVisible(m_IntroPanelGo,"OpText",true);
	}
	
	/// <summary>
	/// Also wired to the OK node. It refreshes the role-select screen, when one exists, before
	/// closing this UI.
	/// </summary>
	void OnBackBtnClicked(GameObject obj)
	{
		if (TransferRoleSelectLogic.s_Instance != null)
		{
			TransferRoleSelectLogic.s_Instance.UpdateRoleData();
		}
		
		UiFactory.Ins.UnshowUI(this.gameObject);
	}
	
	/// <summary>
	/// For id 0 it hides the selection effect, clears the title and shows the NoRole placeholder on
	/// the right panel only, then returns null. Otherwise it builds the model under the Worrior
	/// child and binds its click to the panel's side.
	/// </summary>
	iCombatInstance CreateRole(GameObject go,int id)
	{
		Transform transform = go.transform.Find("Worrior");
		
		GameObject SelectEffectNode = transform.Find("SelectEffectNode").gameObject;
		SelectEffectNode.SetActive(id > 0);
		
		if (id == 0)
		{
			UnityUtility.SetChildObjectValue(go,"Title",string.Empty);
			
			if (go == m_RightNode)
			{
				UnityUtility.SetChildObjectVisible(go,"NoRole", true);
				UnityUtility.SetChildObjectImage(go,"NoRole","HeadIconAtlas","transfer_actor");
			}
			
			return null;
		}
		
		
		if (go == m_RightNode)
		{
			UnityUtility.SetChildObjectVisible(go,"NoRole", false);
		}
		
		RoleData rd = RoleDataMG.GetRoleDataForPlayer(id, 1);
		
		ActorCommonConfig acc = Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(id);
		
		UnityUtility.SetChildObjectLocalication(go,"Title",acc.Name);
		
		iCombatInstance instance = (new UIPlayerCreator()).CreateIns(rd,transform); 
		
		UnityUtility.SetRoleAnimationScale(instance.gameObject,Vector3.one);
		
		if (go == m_LeftNode)
		{
			UIEventListener.Get(instance.gameObject).onClick = this.OnLeftBtnClicked;
		}
		else
		{
			UIEventListener.Get(instance.gameObject).onClick = this.OnRightBtnClicked;
		}
		
		return instance;
	}
	
	/// <summary>
	/// Follows s_RoleData._ConfigId to ActorCommonConfig.RelateActor and then to ActorConfig; any
	/// missing link leaves both candidates null.
	/// </summary>
	void CreateRole()
	{
		if (s_RoleData == null)
		{
			return;
		}

		ActorCommonConfig acc = Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(s_RoleData._ConfigId);
		if (acc == null)
		{
			return;
		}
		
		m_ActorConfig = Singleton<ConfigMG>.Ins.m_ActorTable.GetConfigByKey(acc.RelateActor);
		
		if (m_ActorConfig == null)
		{
			return;
		}
		
		m_LeftRoleInstance = CreateRole(m_LeftNode,m_ActorConfig.ClassChange1);
		m_RightRoleInstance = CreateRole(m_RightNode,m_ActorConfig.ClassChange2);
	}
	
	void Update () 
	{
		if (m_bCreateRole == false)
		{
			CreateRole();
			m_bCreateRole = true;
		}
		
		if (m_SelectRoleInstance != null)
		{
			if (Time.time > m_ChangeAnimTime)
			{
				m_ChangeAnimTime = Time.time + Random.Range(1.0f,3.0f);	
				
				DBAnimator da = m_SelectRoleInstance.transform.GetComponentInChildren<DBAnimator>();

				// Every 1 to 3 s there is a 50% chance of "start"; a zero result from
				// getTime("start") forces idle.
				int iRandChange = Random.Range(0,100);
				if (da.getTime("start") == 0)
				{
					iRandChange = 0;
				}
				
				if (iRandChange >= 50)
				{
					da.CrossFade("start",0.3f);
				}
				else
				{
					da.CrossFade("idle",0.3f);
				}
			}
		}
		
		if (m_iOpStep >= 2)
		{
			if (m_fPlayYanHuaTime < Time.time)
			{
				Vector3 enffectPos = m_YanHuaNode.transform.localPosition;
				// The integer Random.Range excludes its maximum. With a width of 1280 this gives
				// -640 to 639, then 0.6 times that, so x lies between -384 and 383.4, inside the
				// central 60%.
				enffectPos.x = Random.Range(-Screen.width / 2,Screen.width / 2) * 0.6f;
				enffectPos.y = Random.Range(-Screen.height / 2,Screen.height / 2) * 0.6f;
				m_YanHuaNode.transform.localPosition = enffectPos;
				
				m_YanHuaNode.SetActive(false);
				m_YanHuaNode.SetActive(true);
				m_fPlayYanHuaTime = Time.time + 1.2f;
			}
		}
	}
}
