/*
 * Drives the detail panel for one shop hero. SetHeroItemData tears down the previous hero's model
 * and effects and builds new ones. It then fills the name, description, stat sliders and skill
 * icons, sets up the hire area through SetHireBtn, and schedules UpdateInvoke. UpdateInvoke waits
 * for the model's DBAnimator and then starts a repeating three-step animation cycle run by
 * PlayerAnimation. Skill buttons and the model switch the description between a skill's text and
 * the hero's own text. Hiring passes a resource check, a bag check and a confirmation alert before
 * a CP_HIRE_HERO request is sent; every click handler reads currentData, which SetHeroItemData
 * sets.
 */
using Cmd;
using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

public class HeroInfoItemLogic : MonoBehaviour
{
    public UILabel HeroName;
    public UILabel desc;

    public GameObject SkillListRoot;

    public GameObject HireButton;

    public GameObject NeedAddButton;

    public UITexture NeedItem;

    public UILabel NeedItemNum;

    public UILabel Notice;

    public UILabel Progress;

    public UISlider HpSlider;
    public UISlider DefendSlider;
    public UISlider AttackSlider;
    public UILabel QualificationsLabel;

    /// <summary>
    /// Fixed at four slots; Awake fills both arrays by index, so button i and texture i come from
    /// the same prefab child SkillBtnRoot(i+1).
    /// </summary>
    GameObject[] skillBtns = new GameObject[4];
    UITexture[] skillTextures = new UITexture[4];
    /// <summary>
    /// Skills of the hero currently shown, rebuilt on every SetHeroItemData call; only the first
    /// four get a button, and a button index at or past Count has no skill.
    /// </summary>
    List<RoleSkillData> activeskills = new List<RoleSkillData>();

    ShopHeroData currentData;

    private iCombatInstance CombatInstance;

    GameObject selectSkillEffect;
    GameObject ActorEffect;
    GameObject prefabEfeect;

    /// <summary>
    /// Position in the 0, 1, 2 cycle of PlayerAnimation; it is not reset when a new hero is shown,
    /// so the cycle resumes where the previous hero left it.
    /// </summary>
    private int m_AnimationIndex = 0;
    private DBAnimator m_Anim;

    private void Awake()
    {
        // Runs in Awake so the arrays are filled before Start wires their click handlers; the
        // prefab must contain SkillBtnRoot1..4, each with a SkillButtonN that has a Background
        // child, otherwise FindChild yields null and the chained call throws.
        for (int i = 0, iCount = skillBtns.Length; i < iCount; ++i)
        {
            string index = (i + 1).ToString();
            skillBtns[i] = SkillListRoot.transform.FindChild("SkillBtnRoot" + index).FindChild("SkillButton" + index).gameObject;
            skillTextures[i] = skillBtns[i].transform.FindChild("Background").GetComponent<UITexture>();
        }

        // Loaded once here and instantiated as ActorEffect each time a kind-1 hero is shown.
        prefabEfeect = Singleton<InputOutputMG>.Ins.LoadResource("Effect/prefab/zhuanzhi_xuanren");
    }

    void Start()
    {
        UIEventListener.Get(HireButton).onClick = OnEmployBtnClicked;
        UIEventListener.Get(NeedAddButton).onClick = OnNeedAddButtonClicked;
        for (int i = 0; i < skillBtns.Length; i++)
        {
            UIEventListener.Get(skillBtns[i]).onClick = OnSkillBtnClick;
        }
    }

    void Destroy()
    {
        CancelInvoke();
    }

    /// <summary>
    /// Shows one of three hire-area states: already hired (fixed notice only), locked (unlock
    /// description plus progress AchieveData/condition, e.g. 3/10), or open (price and held count
    /// of the consume item).
    /// </summary>
    public void SetHireBtn(ShopHeroData data)
    {
        if (data.HasHireed)
        {
            HireButton.SetActive(false);
            NeedAddButton.SetActive(false);
            NeedItemNum.gameObject.SetActive(false);
            NeedItem.gameObject.SetActive(false);
            Progress.gameObject.SetActive(false);
            Notice.text = "已在队列中";
            Notice.gameObject.SetActive(true);

        }
        else if (!data.HasOpened)
        {
            HireButton.SetActive(false);
            NeedAddButton.SetActive(false);
            NeedItemNum.gameObject.SetActive(false);
            NeedItem.gameObject.SetActive(false);
            Notice.text = Localization.instance.Get(data.heroShopConfig.UnlockDesc);
            Progress.text = "当前进度" + data.AchieveData.ToString() + "/" + data.condition.ToString();
            Notice.gameObject.SetActive(true);
            Progress.gameObject.SetActive(true);
        }
        else
        {
            HireButton.SetActive(true);
            int itemNum = Singleton<GlobalMG>.Ins.m_PlayDataController.GetItemNumByConfigId(data.heroShopConfig.ConsumeItemID);
            // Price rule shared with OnEmployBtnClicked and OnNeedAddButtonClicked: Discount == 1
            // uses DiscountNum, and any other value uses ConsumeItemNum.
            int price = data.heroShopConfig.Discount == 1 ? data.heroShopConfig.DiscountNum : data.heroShopConfig.ConsumeItemNum;
            // The label reads price(held), with the held count wrapped in an NGUI color tag: one
            // color when the player is short, another when there is enough. For example, price 50
            // with 30 held gives 50(30) in the short color.
            if (price > itemNum)
            {
                NeedItemNum.text = price.ToString() +
                    "(" + "[B22222]" + itemNum.ToString() + "[-])";
            }
            else
            {
                NeedItemNum.text = price.ToString() +
                    "(" + "[098C2B]" + itemNum.ToString() + "[-])";
            }
            // With no consume item configured the method stops here, so the icon, add button,
            // notice and progress keep whatever visibility earlier calls left.
            if (data.heroShopConfig.ConsumeItemID == 0)
                return;

            ItemConfig itemConfig = Singleton<ConfigMG>.Ins.m_ItemTable.GetConfigByKey(data.heroShopConfig.ConsumeItemID);
            TexTexture tex = Singleton<TextureAtlasMG>.Ins.getTextureByName(itemConfig.IconName, itemConfig.IconAtlas);
            if (tex != null)
            {
                tex.setUITexture(NeedItem);
            }

            // The add button opens the acquisition panel; it is hidden when the item's jump id
            // equals the string "0".
            if (object.Equals("0", itemConfig.ItemJumpID))
            {
                NeedAddButton.SetActive(false);
            }
            else
            {
                NeedAddButton.SetActive(true);
            }

            NeedItemNum.gameObject.SetActive(true);
            NeedItem.gameObject.SetActive(true);
            Notice.gameObject.SetActive(false);
            Progress.gameObject.SetActive(false);
        }
    }

    public void SetHeroItemData(ShopHeroData data)
    {
        if (data == null)
            return;

        currentData = data;
        // Stops a pending UpdateInvoke and the previous hero's repeating PlayerAnimation before
        // that hero's model is destroyed below.
        CancelInvoke();

        int actHeroID = data.heroShopConfig.ActorHeroID;

        // 每次刷新，销毁英雄动画，特效，重新创建、播放
        if (CombatInstance != null)
            DestroyObject(CombatInstance.transform.gameObject);
        if (selectSkillEffect != null)
            DestroyObject(selectSkillEffect);
        if (ActorEffect != null)
            DestroyObject(ActorEffect);

        // The digits at positions 10^5..10^6 of the actor id select the kind; only kind 1 gets a
        // model and skills; other kinds still refresh labels, stats and hire state.
        int heroKind = actHeroID / 100000 % 100;
        if (heroKind != 1)
        {
            activeskills.Clear();
            SetHireBtn(data);
            HeroName.text = Localization.instance.Get(Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(data.heroShopConfig.ActorHeroID).Name);
            desc.text = Localization.instance.Get(data.heroShopConfig.HeroDesc);
            SetHeroAttribute(data);
            return;
        }

        // The two low digits of the actor id pick the talent skills: actor id 10100007 has kind 1
        // and idx1 7, giving effectID "140807".
        int idx1 = actHeroID % 100;
        string effectID = "1408" + string.Format("{0:00}", idx1);
        ActorEffect = NGUITools.AddChild(gameObject, prefabEfeect);
        // The model is built from role data raised to the shop's AdvancedLevel star, placed in
        // front of the panel at z -5, and made clickable through OnAnimationClick.
        RoleData actHeroData = RoleDataMG.GetRoleDataForPlayer(actHeroID, 1);
        actHeroData.SetEvoloveStar(data.heroShopConfig.AdvancedLevel);
        CombatInstance = new UIPlayerCreator().CreateIns(actHeroData, transform);
        CombatInstance.transform.localPosition = new Vector3(0.0f, 0.0f, -5.0f);
        CombatInstance.transform.FindChild("Animator").localScale = new Vector3(1.0f, 1.0f, 1.0f);
        UIEventListener.Get(CombatInstance.transform.gameObject).onClick = OnAnimationClick;

        // Keys are copied to a list so the loop can index them. The match uses Contains on the
        // decimal text, so effectID may appear anywhere in a key, and skill order follows the
        // table's key enumeration order.
        List<int> list = new List<int>(Singleton<ConfigMG>.Ins.m_TalentSkillTable.GetConfig().Keys);
        activeskills.Clear();

        SetHireBtn(data);

        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].ToString().Contains(effectID))
            {
                RoleTalentSkillData temp = new RoleTalentSkillData(list[i], 1);
                activeskills.Add(new RoleSkillData(temp.TalentSkillConfigData.Skill));
            }
        }

        // Only the first four matching skills get icons; slots past activeskills.Count are skipped
        // and keep their current texture.
        for (int i = 0, iCount = skillBtns.Length; i < iCount; i++)
        {
            if (i >= activeskills.Count)
                continue;

            TexTexture texture = Singleton<TextureAtlasMG>.Ins.getTextureByName(activeskills[i].SkillIconName, activeskills[i].SkillIconAtlas);
            if (texture != null)
            {
                texture.setUITexture(skillTextures[i]);
                skillTextures[i].transform.localScale = new Vector3(58.0f, 57.0f, 1.0f);
            }
        }

        HeroName.text = Localization.instance.Get(Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(data.heroShopConfig.ActorHeroID).Name);
        desc.text = Localization.instance.Get(data.heroShopConfig.HeroDesc);
        SetHeroAttribute(data);
        // The first check for the animator happens one second later; UpdateInvoke keeps
        // rescheduling itself until the model has one.
        Invoke("UpdateInvoke", 1.0f);
    }

    /// <summary>
    /// Maps shop stats onto sliders with fixed divisors: HP 650 gives 0.65, attack 40 gives 0.5,
    /// defence 20 gives 0.25, and qualifications 1250 are shown as 12.5.
    /// </summary>
    private void SetHeroAttribute(ShopHeroData data)
    {
        float hp = data.heroShopConfig.HeroHp;
        float attack = data.heroShopConfig.HeroAtt;
        float def = data.heroShopConfig.HeroDef;
        float heroQua = data.heroShopConfig.HeroQualifications / 100.0f;
        float hpValue = hp / 1000.0f;
        float attValue = attack / 80.0f;
        float defValue = def / 80.0f;
        QualificationsLabel.text = heroQua.ToString();
        HpSlider.sliderValue = hpValue;
        AttackSlider.sliderValue = attValue;
        DefendSlider.sliderValue = defValue;
    }

    private void UpdateInvoke()
    {
        // Polls once a second until a DBAnimator exists under the model; once found, the first
        // cycle step plays after 1 s and then every 3 s.
        m_Anim = CombatInstance.transform.GetComponentInChildren<DBAnimator>();
        if (null == m_Anim)
        {
            Invoke("UpdateInvoke", 1.0f);
            return;
        }

        InvokeRepeating("PlayerAnimation", 1.0f, 3.0f);
    }

    private void PlayerAnimation()
    {
        // Index 0 plays attack1 followed by attack2, 1 plays skills1 and 2 plays skills2; the
        // index then advances modulo 3, so 2 becomes 0.
        switch (m_AnimationIndex)
        {
            case 2:
                PlayPostSkills2();
                break;
            case 1:
                PlayPostSkills1();
                break;
            default:
                PlayPreAttack();
                break;
        }
        m_AnimationIndex = (m_AnimationIndex + 1) % 3;
    }

    private void PlayPreAttack()
    {
        // Hooks PlayPostAttack to attack1 so attack2 follows it, and attack2 in turn hands over to
        // PlayIdle.
        m_Anim.AddCBToAnimationClip("attack1", PlayPostAttack);
        m_Anim.Play("attack1");
    }

    private void PlayPostAttack()
    {
        m_Anim.AddCBToAnimationClip("attack2", PlayIdle);
        m_Anim.Play("attack2");
    }

    private void PlayIdle()
    {
        m_Anim.AddCBToAnimationClip("attack2", PlayIdle);
        m_Anim.Play("idle");
    }

    private void PlayPostSkills1()
    {
        m_Anim.AddCBToAnimationClip("skills1", PlayIdle);
        m_Anim.Play("skills1");
    }

    private void PlayPostSkills2()
    {
        m_Anim.AddCBToAnimationClip("skills2", PlayIdle);
        m_Anim.Play("skills2");
    }

    /// <summary>
    /// Each click first removes the previous highlight, so at most one skill button carries the
    /// effect; a click on a button with no skill just clears the highlight and leaves the
    /// description unchanged.
    /// </summary>
    void OnSkillBtnClick(GameObject obj)
    {
        GameObject effect = Singleton<InputOutputMG>.Ins.LoadResource("Effect/prefab/ui_05");
        if (selectSkillEffect != null)
        {
            DestroyObject(selectSkillEffect);
        }
        for (int i = 0; i < skillBtns.Length; i++)
        {
            if (obj == skillBtns[i] && i < activeskills.Count)
            {
                selectSkillEffect = NGUITools.AddChild(obj, effect);
                selectSkillEffect.transform.localPosition = new Vector3(64.0f, 18.0f, -50.0f);
                // Index i must be within activeskills; buttons beyond the hero's skill count do
                // nothing.
                desc.text = Localization.instance.Get(activeskills[i].SkillDesc);
                Debug.Log("Play Skill Move" + i);
                break;
            }
        }
    }

    /// <summary>
    /// The counterpart of OnSkillBtnClick: tapping the model drops any skill highlight, restores
    /// the hero's own description and tints the model with the Selected color state.
    /// </summary>
    private void OnAnimationClick(GameObject obj)
    {
        // 清空 Effect
        if (selectSkillEffect != null)
        {
            DestroyObject(selectSkillEffect);
        }
        desc.text = Localization.instance.Get(currentData.heroShopConfig.HeroDesc);
        obj.GetComponentInChildren<DBAnimator>().changeAnimatorColor(AnimColorState.Selected);
    }

    /// <summary>
    /// 雇佣按钮
    /// </summary>
    /// <param name="obj"></param>
    void OnEmployBtnClicked(GameObject obj)
    {
        // Reads currentData, so SetHeroItemData must have run first; the price follows the same
        // Discount rule as SetHireBtn.
        int price = 0;
        if (currentData.heroShopConfig.Discount == 1)
        {
            price = currentData.heroShopConfig.DiscountNum;
        }
        else
        {
            price = currentData.heroShopConfig.ConsumeItemNum;
        }

        bool isClick = Singleton<GlobalMG>.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox(ResourceType.CONSUME_ITEM, price, true, currentData.heroShopConfig.ConsumeItemID, null);
        // 消耗道具不够时，会弹出对话框
        if (!isClick)
            return;

        // The bag check with the value 6 runs only after the item check has passed. The
        // confirmation alert appears only when both pass, and its confirm action is
        // SecondConfirmEmploy.
        bool isBagEnough = Singleton<GlobalMG>.Ins.m_PlayDataController.GetResourceIsEnoughOrNotAndPopBox(ResourceType.BAG, 6, true, 0, null);
        if (!isBagEnough)
        {
            return;
        }

        BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoOneAlert, GameAlertType.kPopNormal, MsgAlertType.kMsgSecondAlert, new CombatEventData(210000005), SecondConfirmEmploy, null);
    }

    void OnNeedAddButtonClicked(GameObject obj)
    {
        // Passes the full price as the needed count, not the shortfall.
        int needCnt = 0;
        if (currentData.heroShopConfig.Discount == 1)
        {
            needCnt = currentData.heroShopConfig.DiscountNum;
        }
        else
        {
            needCnt = currentData.heroShopConfig.ConsumeItemNum;
        }
        
        // 打开获取途径框
        GetGoodWayPanelUIScript.Create(currentData.heroShopConfig.ConsumeItemID, needCnt);
    }

    void SecondConfirmEmploy()
    {
        // 发送雇佣协议
        Cmd.CreateHero_Request request = new Cmd.CreateHero_Request();
        // Sends the shop config id; the fragment hire in HeroItemSlot instead sends a fragment
        // item id under CP_HIREHERO_FRAG.
        request.templateidx = currentData.heroShopConfig.ID;
        Debug.Log("request.templateidx-------------------" + request.templateidx);
        BaseMonoMG<NetMG>.Ins.SendToMainSrv(Net.NetProtocol.CP_HIRE_HERO, request);
    }

    void SecondConfirmOpenLock()
    {
        // Opens the hero backpack UI, then removes the shop panel found by its clone name.
        // GameObject.Find only sees active objects, so nothing is removed if that panel is
        // inactive or absent.
        UiFactory.Ins.ShowUI(UiPrefabName.HeroBackPack, false, true, UIEffectType.SwitchIn, true);
        GameObject goHeroBackPackPanel = GameObject.Find("HeroShopPanel(Clone)");
        if (goHeroBackPackPanel != null)
        {
            Destroy(goHeroBackPackPanel);
        }
    }

    void Update()
    {
    }
}
