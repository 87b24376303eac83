/*
 * Plays the sequence shown when a tower floor is cleared. A cleared stamp drops onto the current
 * floor card. On click, that card shrinks, a card for the next floor grows, and its icon then
 * flies to that floor's block in the scene before the panel closes. SetData must be called before
 * the 0.5 s delayed Stamp so the cards are filled. The steps chain through HOTween OnComplete
 * callbacks and Invoke by method name, so renaming Stamp or MoveAndDisappear breaks the chain
 * without a compile error.
 */
using UnityEngine;
using Holoville.HOTween;
using Holoville.HOTween.Core;

public class NewLevelFloorUnlockedInformPanelLogic : MonoBehaviour
{
    public GameObject ChildNode1;
    public GameObject ChildNodeEffect1;
    public UISprite FloorIconBgSprite;
    public UITexture FloorIcon;
    public UITexture CleardMark;
    public UISprite FloorTitleSprite;
    public UILabel FloorName;
    public UILabel FinishFloorLabel;
    public UILabel AllThreeStarInformLabel;

    public GameObject ChildNode2;
    public GameObject ChildNodeEffect2;
    public UISprite NextFloorIconBgSprite;
    public UITexture NextFloorIcon;
    public UISprite NextFloorTitleSprite;
    public UILabel NextFloorName;
    public UILabel PromptLabel;

    /// <summary>
    /// Tween timings in seconds. Child2ShowInterval is the pause between the next-floor card
    /// appearing and its icon moving.
    /// </summary>
    private float StampDuration = 0.15f;
    private int CameraShakeDegree = 10;
    private float Child1DisappearDuration = 0.2f;
    private float Child2ShowDuration = 0.2f;
    private float Child2ShowInterval = 2f;
    private float Child2MoveToFloorDuration = 0.6f;

    private GameObject Bg;
    private int _CurrentFloorConfigId;
    /// <summary>
    /// Set by RefreshUI and read by OnClick to decide whether a click plays the switch or closes at
    /// once.
    /// </summary>
    private bool islastFloor;

    /// <summary>
    /// Loads the effect prefab and adds it under ChildNode1, storing the new instance in
    /// ChildNodeEffect1 at local (0, 136, -7). It also localizes the TapContinue label, which is
    /// found by traversing the children.
    /// </summary>
    void Awake()
    {
        ChildNodeEffect1.SetActive(false);
        Bg = transform.FindChild("BGBlackSprite").gameObject;
        GameObject bgEffect = Singleton<InputOutputMG>.Ins.LoadResource("Effect/prefab/taoguanbaokai02");
        ChildNodeEffect1 = NGUITools.AddChild(ChildNode1, bgEffect, true);
        RoleHeadIamgeAnimation.SetLayer(ChildNodeEffect1);
        ChildNodeEffect1.transform.localPosition = new Vector3(0, 136, -7);

        GameObject bg = null;
        UnityUtility.FindChildTraversing(transform, "TapContinue", ref bg);
        bg.GetComponent<UILabel>().text = Localization.instance.Get("prefabs_08_01");
    }

	void Start()
	{
        Invoke("Stamp", 0.5f);
	}

    private void RefreshUI()
    {
        // A null config for id + 1 marks the current floor as the last one.
        TowerConfig currentFloorConfig = Singleton<ConfigMG>.Ins.m_TowerTable.GetConfigByKey(_CurrentFloorConfigId);
        TowerConfig nextFloorConfig = Singleton<ConfigMG>.Ins.m_TowerTable.GetConfigByKey(_CurrentFloorConfigId + 1);

        TexTexture currentFloorTexture = Singleton<TextureAtlasMG>.Ins.getTextureByName(currentFloorConfig.LevelIconName, currentFloorConfig.LevelIconAtlas);
        if (currentFloorTexture != null)
        {
            currentFloorTexture.setUITexture(FloorIcon);
        }

        TexTexture cleardTexture = Singleton<TextureAtlasMG>.Ins.getTextureByName("cleared_2", "IconAtlas");
        if (cleardTexture != null)
        {
            cleardTexture.setUITexture(CleardMark);
        }
        // The cleared mark starts hidden, and Stamp shows it.
        CleardMark.gameObject.SetActive(false);

        string currentFloorName = Localization.instance.Get(currentFloorConfig.TowerName);

        if (nextFloorConfig == null)
        {
            FinishFloorLabel.text = Localization.instance.Get("Level_end_003");
            islastFloor = true;
        }
        else
        {
            string nextFloorName = Localization.instance.Get(nextFloorConfig.TowerName);
            FinishFloorLabel.text = string.Format(Localization.instance.Get("Level_end_001"), currentFloorName, nextFloorName);
            islastFloor = false;
        }

        AllThreeStarInformLabel.text = string.Format(Localization.instance.Get("Level_end_002"), currentFloorName);
        FloorName.text = currentFloorName;

        // On the last floor the next-floor card is left unfilled, and OnClick closes the panel
        // without showing it.
        if (nextFloorConfig == null)
        {
            return;
        }

        TexTexture nextFloorTexture = Singleton<TextureAtlasMG>.Ins.getTextureByName(nextFloorConfig.LevelIconName, nextFloorConfig.LevelIconAtlas);
        if (nextFloorTexture != null)
        {
            nextFloorTexture.setUITexture(NextFloorIcon);
        }

        string nextFloorName2 = Localization.instance.Get(nextFloorConfig.TowerName);
        NextFloorName.text = nextFloorName2;

        PromptLabel.text = string.Format(Localization.instance.Get("Level_end_004"), nextFloorName2);
    }

    /// <summary>
    /// Saves the mark's current scale in _Position and enlarges the mark to 1000 by 1000. It then
    /// shows the mark and tweens it back to the saved scale over StampDuration.
    /// </summary>
    private void Stamp()
    {
        Vector3 _Position = CleardMark.transform.localScale;

        CleardMark.transform.localScale = new Vector3(1000, 1000, 1);

        CleardMark.gameObject.SetActive(true);

        HOTween.To(CleardMark.transform, StampDuration, 
            new TweenParms().Prop("localScale", new Vector3(_Position.x, _Position.y, _Position.z))
            .OnComplete(StampComplete));
    }

    /// <summary>
    /// Once the stamp lands, plays the impact sound and shakes the UI camera by CameraShakeDegree.
    /// </summary>
    private void StampComplete()
    {
        SoundManager.Ins.PlayAudio("Wave/Sound/sound_atkfireball.obb");
        CameraMove.PlayUICamera(CameraShakeDegree);
    }

    /// <summary>
    /// Hides the first card's contents, then shrinks ChildNode1 to 0.01 scale, and SwitchComplete
    /// continues the chain.
    /// </summary>
    private void SwitchChildShow()
    {
        CleardMark.gameObject.SetActive(false);
        FloorName.gameObject.SetActive(false);
        FinishFloorLabel.gameObject.SetActive(false);
        AllThreeStarInformLabel.gameObject.SetActive(false);
        ChildNodeEffect1.SetActive(false);

        HOTween.To(ChildNode1.transform, Child1DisappearDuration, 
            new TweenParms().Prop("localScale", new Vector3(0.01f, 0.01f, 0.01f))
            .OnComplete(SwitchComplete));
    }

    /// <summary>
    /// ChildNode2 starts at 0.01 scale so that it grows to full size over Child2ShowDuration.
    /// </summary>
    private void SwitchComplete()
    {
        ChildNode2.transform.localScale = new Vector3(0.01f, 0.01f, 0.01f);
        ChildNode2.SetActive(true);

        HOTween.To(ChildNode2.transform, Child2ShowDuration,
            new TweenParms().Prop("localScale", new Vector3(1, 1, 1))
            .OnComplete(SwitchInterval));
    }

    private void SwitchInterval()
    {
        ChildNodeEffect2.SetActive(true);
        Invoke("MoveAndDisappear", Child2ShowInterval);
    }

    /// <summary>
    /// Needs a scene object named after the next floor id as text: floor 1003 looks for "1004".
    /// That object's position and its BGTexture child's local scale are the targets. All four
    /// tweens share one duration, and only the last one carries HotweenComplete, so closing runs
    /// once.
    /// </summary>
    private void MoveAndDisappear()
    {
        GameObject levelBlock = GameObject.Find((_CurrentFloorConfigId + 1).ToString());
        Vector3 targetPosition = levelBlock.transform.position;
        Vector3 targetPosition2 = targetPosition;

        Vector3 targetScale = levelBlock.transform.FindChild("BGTexture").localScale;
        Bg.gameObject.SetActive(false);
        NextFloorTitleSprite.gameObject.SetActive(false);
        NextFloorName.gameObject.SetActive(false);
        ChildNodeEffect2.SetActive(false);
        PromptLabel.gameObject.SetActive(false);


        HOTween.To(NextFloorIconBgSprite.transform, Child2MoveToFloorDuration,
            new TweenParms().Prop("localScale", new Vector3(targetScale.x, targetScale.y, targetScale.z)));

        HOTween.To(NextFloorIcon.transform, Child2MoveToFloorDuration,
            new TweenParms().Prop("localScale", new Vector3(targetScale.x, targetScale.y, targetScale.z)));

        HOTween.To(NextFloorIconBgSprite.transform, Child2MoveToFloorDuration,
            new TweenParms().Prop("position", new Vector3(targetPosition2.x, targetPosition2.y, targetPosition2.z)));

        HOTween.To(NextFloorIcon.transform, Child2MoveToFloorDuration,
            new TweenParms().Prop("position", new Vector3(targetPosition2.x, targetPosition2.y, targetPosition2.z))
            .OnComplete(HotweenComplete));
    }

    private void AlphaChangeComplete()
    {
        Bg.SetActive(false);
    }

    /// <summary>
    /// Closes this panel and broadcasts Reposition_Level_Floors with Normal difficulty.
    /// </summary>
    private void HotweenComplete()
    {
        UiFactory.Ins.UnshowUI(gameObject, UIEffectType.None);
		Singleton<NotificationMG>.Ins.Broadcast<LevelDifficultType>(AllEvent.Reposition_Level_Floors, LevelDifficultType.Normal);
    }

    public void SetData(int currentFloorConfigId)
    {
        _CurrentFloorConfigId = currentFloorConfigId;
        RefreshUI();
    }

    /// <summary>
    /// NGUI click handler for this panel. The collider is disabled after the switch starts, so
    /// later clicks cannot start it again.
    /// </summary>
    private void OnClick()
    {
        if (!islastFloor)
        {
            SwitchChildShow();
            gameObject.GetComponent<BoxCollider>().enabled = false;
        }
        else
        {
            HotweenComplete();
        }
    }
}
