/*
 * Drives the hero-hire panel. Start makes sure the shared GameHeroEmployUiData exists and wires
 * four hero checkboxes plus two buttons. It then fills each checkbox with the animation and name
 * of the matching entry in mHeroInfoUIDataList, and shows entry 0 as the default. A checkbox click
 * updates the large preview and selectHeroType. The employ button opens a confirmation, and
 * SecondConfirmEmploy checks the hired-hero count against a cap of 12 and the unlocked barracks
 * count before it sends the hire request for the selected type.
 */
using System;


using System.Security.Cryptography;

using UnityEngine;
using Holoville.HOTween;

using Cmd;
using Net;

public class RoleEmployeeScript : MonoBehaviour
{
	//第一步，当前功能简述窗口
	public GameObject DecTextList;
	
	//第二步，选定武将上阵
	//中间四个不同属性的武将，选择单选框
	public GameObject heroCheckbox1;
	//英雄的唯一标识图片组件
	public UITexture Texture1 ;
	//英雄的名字组件
	public UILabel laber1 ;
	public GameObject heroCheckbox2;
	//英雄的唯一标识图片组件
	public UITexture Texture2 ;
	//英雄的名字组件
	public UILabel laber2 ;
	public GameObject heroCheckbox3;
	//英雄的唯一标识图片组件
	public UITexture Texture3 ;
	//英雄的名字组件
	public UILabel laber3 ;
	public GameObject heroCheckbox4;
	//英雄的唯一标识图片组件
	public UITexture Texture4 ;
	//英雄的名字组件
	public UILabel laber4 ;
	
	//雇佣英雄上阵按钮
	public GameObject employBtn;
	//进入等待队列按钮
	public GameObject GotoQueueBtn;
	//默认显示的英雄唯一标识图片组件
	public UITexture currentHeroImage;
	//默认显示的英雄名字组件
	public UILabel currentHeroName;
	
	
	
	
	//当前被点击选中的武将类型
	private HeroType selectHeroType;
	
	/// <summary>
	/// Indexes entries 0 to 3 of mHeroInfoUIDataList directly, so the list must already hold at
	/// least four entries when the panel starts, or the lookups below throw.
	/// </summary>
	void Start()
	{
		// Creates the shared data object only when none exists yet, so data filled in earlier is
		// reused rather than replaced.
		if (Singleton<DataCenter>.Ins.mGameHeroEmployUiData == null) {
			Singleton<DataCenter>.Ins.mGameHeroEmployUiData = new GameHeroEmployUiData() ;
		}
		UIEventListener.Get(heroCheckbox1).onClick=OnCheckboxClicked;
		UIEventListener.Get(heroCheckbox2).onClick=OnCheckboxClicked;
		UIEventListener.Get(heroCheckbox3).onClick=OnCheckboxClicked;
		UIEventListener.Get(heroCheckbox4).onClick=OnCheckboxClicked;
		
		UIEventListener.Get(employBtn).onClick=OnEmployBtnClicked;
		UIEventListener.Get(GotoQueueBtn).onClick=OnGotoQueueBtnClicked;
		//显示所有武将动画
		heroCheckbox1.transform.FindChild("Animation").GetComponent<RoleHeadIamgeAnimation>().createItemAnimationGO((int)Singleton<DataCenter>.Ins.mGameHeroEmployUiData.mHeroInfoUIDataList[0].heroType,1,0);

		heroCheckbox2.transform.FindChild("Animation").GetComponent<RoleHeadIamgeAnimation>().createItemAnimationGO((int)Singleton<DataCenter>.Ins.mGameHeroEmployUiData.mHeroInfoUIDataList[1].heroType,1,0);

		heroCheckbox3.transform.FindChild("Animation").GetComponent<RoleHeadIamgeAnimation>().createItemAnimationGO((int)Singleton<DataCenter>.Ins.mGameHeroEmployUiData.mHeroInfoUIDataList[2].heroType,1,0);

		heroCheckbox4.transform.FindChild("Animation").GetComponent<RoleHeadIamgeAnimation>().createItemAnimationGO((int)Singleton<DataCenter>.Ins.mGameHeroEmployUiData.mHeroInfoUIDataList[3].heroType,1,0);
		

		laber1.text = Singleton<DataCenter>.Ins.mGameHeroEmployUiData.mHeroInfoUIDataList[0].Name ;
		laber2.text = Singleton<DataCenter>.Ins.mGameHeroEmployUiData.mHeroInfoUIDataList[1].Name ;
		laber3.text = Singleton<DataCenter>.Ins.mGameHeroEmployUiData.mHeroInfoUIDataList[2].Name ;
		laber4.text = Singleton<DataCenter>.Ins.mGameHeroEmployUiData.mHeroInfoUIDataList[3].Name ;
		
		// Shows entry 0 and then sets selectHeroType to entry 0's type, so the preview and the
		// hero that would be hired agree before any click.
		ShowHeroInfo(0);
		
		//设置初始化时的雇佣的英雄
		selectHeroType = Singleton<DataCenter>.Ins.mGameHeroEmployUiData.mHeroInfoUIDataList[0].heroType;
	}
	
	//雇佣英雄上阵
	private void OnEmployBtnClicked(GameObject sender)
    {
        // The confirmation alert calls SecondConfirmEmploy only when the player accepts; nothing
        // is sent on this click alone.
        BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopNormal, MsgAlertType.kMsgSecondAlert, new CombatEventData(210000005), SecondConfirmEmploy, null);
		
	}
    private void OnGotoQueueBtnClicked(GameObject sender)
    {
        // Destroys the parent object, which takes down the whole panel, and then opens the hero
        // backpack in its place.
        GameObject.Destroy(this.transform.parent.gameObject);
        UiFactory.Ins.ShowUI(UiPrefabName.HeroBackPack, false, true, UIEffectType.SwitchIn, true);
    }
	
	//第二次雇佣英雄确认
	private void SecondConfirmEmploy() {
		//判断队列中武将数量是不是满12个
		if (Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mHireHeroList.Count>=12) {
			//武将队列已满
			BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData(210100006));
			// The 12-hero cap is checked first, so a full queue shows this message even when more
			// barracks are unlocked.
			return;
		}
		
		//判断队列中武将数目是不是达到已占领的兵营数量
		if (Singleton<DataCenter>.Ins.mGameRoleSystemUiData.mHireHeroList.Count>=Singleton<DataCenter>.Ins.mGameRoleSystemUiData.hasOpenLockNum) {
			//武将队列已满
			BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopNormal, MsgAlertType.kMsgSecondAlert, new CombatEventData(210000006), SecondConfirmOpenLock, null);
			// Example: with hasOpenLockNum 3 and three heroes already hired, the player is offered
			// SecondConfirmOpenLock instead of a hire.
			return;
		}
		
		
		CreateHero_Request hire = new CreateHero_Request();
		// The request carries the selected HeroType cast to int as the template index.
		hire.templateidx = (int)selectHeroType;
		Debug.Log("request.templateidx-------------------"+hire.templateidx);
		
		
		// Stores the hired type in the shared role-system data before the request goes out.
		Singleton<DataCenter>.Ins.mGameRoleSystemUiData.selectHeroType = selectHeroType;



		BaseMonoMG<NetMG>.Ins.SendToMainSrv(NetProtocol.CP_HIRE_HERO, hire);

    }
	//解锁兵营
	private void SecondConfirmOpenLock() {
		
		// Hides this panel and opens the hero backpack without a transition effect.
		UiFactory.Ins.UnshowUI(this.gameObject,UIEffectType.None);
		UiFactory.Ins.ShowUI(UiPrefabName.HeroBackPack, false, true, UIEffectType.None, true);
		
	}
	//当点击四个单选框时的效果
	private void OnCheckboxClicked(GameObject obj)
    {
		// Matches by the clicked GameObject's name, so the four checkbox objects must be named
		// Checkbox1 to Checkbox4; any other name changes nothing.
		if (obj.name == "Checkbox1")
        {
			ShowHeroInfo(0);
			selectHeroType = Singleton<DataCenter>.Ins.mGameHeroEmployUiData.mHeroInfoUIDataList[0].heroType;
		}
        else if (obj.name == "Checkbox2")
        {
			ShowHeroInfo(1);
			selectHeroType = Singleton<DataCenter>.Ins.mGameHeroEmployUiData.mHeroInfoUIDataList[1].heroType;
		}
        else if (obj.name == "Checkbox3")
        {
			ShowHeroInfo(2);
			selectHeroType = Singleton<DataCenter>.Ins.mGameHeroEmployUiData.mHeroInfoUIDataList[2].heroType;
		}
        else if (obj.name == "Checkbox4")
        {
			ShowHeroInfo(3);
			selectHeroType = Singleton<DataCenter>.Ins.mGameHeroEmployUiData.mHeroInfoUIDataList[3].heroType;
		}

    }
	//通过下标来展示Cell信息
	private void ShowHeroInfo(int index) {
		// An index at or past the list's Count returns with the current display left as it was.
		if (index >= Singleton<DataCenter>.Ins.mGameHeroEmployUiData.mHeroInfoUIDataList.Count) {
			return;
		}
		//顶部注释Lable
		currentHeroName.text = Singleton<DataCenter>.Ins.mGameHeroEmployUiData.mHeroInfoUIDataList[index].Name ;
		//英雄图片绘制
		Singleton<TextureAtlasMG>.Ins.getTextureByName(Singleton<DataCenter>.Ins.mGameHeroEmployUiData.mHeroInfoUIDataList[index].Inset, Singleton<DataCenter>.Ins.mGameHeroEmployUiData.mHeroInfoUIDataList[index].InsetAtlas, null).setUITexture(currentHeroImage);
		//设置角色说明
		string textDec = Singleton<DataCenter>.Ins.mGameHeroEmployUiData.mHeroInfoUIDataList[index].Describe;
		// Clears the text list before adding, so only the selected hero's description is shown.
		DecTextList.transform.GetComponent<UITextList>().Clear();
		DecTextList.transform.GetComponent<UITextList>().Add(textDec);
		
	}
	
	void Update () {
		if (Input.GetKeyDown(KeyCode.KeypadEnter)) {
            
		}
	}
	
}
