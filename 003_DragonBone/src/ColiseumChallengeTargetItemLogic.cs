/*
 * Shows one coliseum opponent slot, adding an animated model of the opponent's hero in their
 * equipment. SetData fills the labels and sends a hero-items request to the server. The reply
 * comes back not here but through setHeroEquipInfo, which starts a coroutine that rebuilds the
 * model and schedules a repeating attack animation. Clicking the model calls m_lookInfoDele and
 * clicking the challenge button calls m_challengeBtnDele, both set by the owning panel.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ColiseumChallengeTargetItemLogic : MonoBehaviour
{
    public delegate void challengeBtnClick(ColiseumChallengeTargetItemLogic loc);
    public UILabel heroName;
    public UILabel rank;
    public UILabel fightcapacity;
    public UITexture headIcon;
    public GameObject challengeBtn;
    public UILabel BtnLabel;

    public UILabel FightCapacityLabel;
    public UILabel RankLabel;

    public GameObject animationNode;//动画父节点
    public UILabel LevelLabel;

    public challengeBtnClick m_challengeBtnDele;
    public challengeBtnClick m_lookInfoDele;
    public Cmd.ChallengeData m_ChallengeData;
    /// <summary>
    /// playerId and _HeroId keep the request keys so the model can be built from _HeroId once the
    /// equipment arrives.
    /// </summary>
    private int playerId;
    private int _HeroId;

    /// <summary>
    /// Set by setHeroEquipInfo and cleared after the model has been equipped.
    /// </summary>
    public Cmd.ItemList_Response EuqipItemsList;

    private DBAnimator m_Anim;

    private iCombatInstance CombatInstance = new iCombatInstance();

    // Use this for initialization
    void Start()
    {
        FightCapacityLabel.text = Localization.Localize("prefabs_32_02");
        RankLabel.text = Localization.Localize("prefabs_32_03");
        UIEventListener.Get(challengeBtn).onClick = OnChallengeBtnClick;
    }

    public void SetData(Cmd.ChallengeData data)
    {
        m_ChallengeData = data;
        heroName.text = data.rolename;
        rank.text = data.rank.ToString();
        LevelLabel.text = data.mclevel.ToString();
        if (data.avgfc == 0)
        {
            fightcapacity.text = "???";
        }
        else
        {
            fightcapacity.text = data.avgfc.ToString();
        }
        string str = string.Format("{0:D2}", 1);
        TexTexture tex = Singleton<TextureAtlasMG>.Ins.getTextureByName(Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(data.figureidx).ImageIcon + str, Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(data.figureidx).ImageAtlas);
        if (tex != null)
        {
            tex.setUITexture(headIcon);
        }
        if (data.locksts == 1)
        {
            //战斗室上锁的
            challengeBtn.GetComponent<UIButton>().isEnabled = false;
            BtnLabel.text = Localization.instance.Get("JueDouText_007");
        }
        else
        {
            challengeBtn.GetComponent<UIButton>().isEnabled = true;
            BtnLabel.text = Localization.instance.Get("JueDouText_006");
        }
        // The request uses chgeid as the user id and figureidx as the hero id; the reply is routed
        // back to a slot by the owning panel.
        playerId = data.chgeid;
        _HeroId = data.figureidx;
        getEnemyItemList(playerId,_HeroId);
    }

    public void SetLock(bool isLock)
    {
        if (isLock)
        {
            challengeBtn.GetComponent<UIButton>().isEnabled = false;
            BtnLabel.text = Localization.instance.Get("JueDouText_007");
        }
        else
        {
            challengeBtn.GetComponent<UIButton>().isEnabled = true;
            BtnLabel.text = Localization.instance.Get("JueDouText_006");
        }
    }

    void OnChallengeBtnClick(GameObject go)
    {
        if (m_challengeBtnDele != null)
        {
            m_challengeBtnDele(this);
        }
    }

    IEnumerator setItemHeroAnimation()
    {
        yield return null;
        // Each rebuild destroys the previous model so only the newest one stays under
        // animationNode.
        if (CombatInstance != null)
        {
            DestroyObject(CombatInstance.transform.gameObject);
        }
        // The role is built from the hero id with the fixed second argument 1, then dressed with
        // the received item list.
        RoleData role = RoleDataMG.GetRoleDataForPlayer(_HeroId, 1);
        Singleton<GlobalMG>.Ins.m_PlayDataController.InitHeroEquipment(role, EuqipItemsList);
        UIPlayerCreator uiPlayer = new UIPlayerCreator();
        CombatInstance = uiPlayer.CreateIns(role, animationNode.transform);
        // The model is placed at a fixed offset inside animationNode and its Animator child reset
        // to unit scale.
        CombatInstance.transform.localPosition = new Vector3(21,0,-5);
        CombatInstance.transform.FindChild("Animator").localScale = new Vector3(1, 1, 1);
        UIEventListener.Get(CombatInstance.transform.gameObject).onClick = OnAnimationClick;
        // A second frame passes before DBAnimator is looked up in the new model's children.
        yield return null;
        DBAnimator anim = CombatInstance.transform.GetComponentInChildren<DBAnimator>();
        anim.Play("idle");
        EuqipItemsList = null;
        // PlayPreAttack runs first after 3 seconds and then every 10 seconds.
        InvokeRepeating("PlayPreAttack", 3, 10);
    }

    void PlayPreAttack()
    {
        int num = Random.Range(0, 3);
        m_Anim = CombatInstance.transform.GetComponentInChildren<DBAnimator>();
        // The end of attack1 starts attack2, and the end of attack2 returns the model to idle, so
        // one cycle plays both attack clips once.
        m_Anim.AddCBToAnimationClip("attack1", PlayPostAttack);
        m_Anim.Play("attack1");
    }

    void PlayPostAttack()
    {
        m_Anim.AddCBToAnimationClip("attack2", PlayIdle);
        m_Anim.Play("attack2");
    }

    void PlayIdle()
    {
        m_Anim.AddCBToAnimationClip("attack2", PlayIdle);
        m_Anim.Play("idle");;
    }

    void OnAnimationClick(GameObject obj)
    {
        if (m_lookInfoDele != null)
        {
            m_lookInfoDele(this);
        }
    }

    void getEnemyItemList(int Uid, int heroId)
    {
        Cmd.HeroIdx_Request request = new Cmd.HeroIdx_Request();
        request.herotid = heroId;
        request.uid = Uid;
        BaseMonoMG<NetMG>.Ins.SendToMainSrv(Net.NetProtocol.CP_HERO_ITEMS, request);
    }

    /// <summary>
    /// Called by the owning panel when an equipment reply arrives; the coroutine is started by
    /// name.
    /// </summary>
    public void setHeroEquipInfo(Cmd.ItemList_Response response)
    {
        EuqipItemsList = response;
        StartCoroutine("setItemHeroAnimation");
    }
}
