/*
 * Runs one tutorial step: instances are cached by ID in the data center's sub-guide dictionary and
 * configured from the sub-guide table row for that ID. Init subscribes to panel-enable events;
 * when the current panel equals the row's ActiveUI, the step may first pan the main scene and then
 * builds its dialog, message box, skip button and click highlight (mask, effect and arrow).
 * EndControlType picks how the step ends: at once (0), by an event logic (1), by a finished
 * dialogue talk (2) or by a click on the target (3). Each route reaches FinishGuide, which posts
 * the finish event, tears down all UI and unlocks clicks; NextGuide then creates the listed
 * follow-up steps.
 */
using System;
using UnityEngine;

/// <summary>
/// 新版新手引导，也叫步骤，每个主引导（某个功能引导），都包含多个步骤，理论上步骤随着每一步开启
/// </summary>
public class SubGuide
{
    //子引导数据
    private EventLogic m_Logic;                             // 引导完成的事件（或者引用完成点击的事件，或者用户本引导不完成，保持运行）
    /// <summary>
    /// Created only for EndControlType 3 and registered with OnClickRectMG, so every place that
    /// drops it first calls Del on that manager.
    /// </summary>
    private ClickData m_ClickData;                          // 当存在事件且为点击事件，则用该逻辑表

    /// <summary>
    /// Holds the config row loaded in Init; every other method reads from it, so Init must run
    /// before any UI or finish logic.
    /// </summary>
    private SubGuideData m_GuideDataRef = new SubGuideData();
    
    // UI表现
    private TutoMsg m_Msg;
    private TutoDialog m_Dialog;
    private MoveEllipse m_Arrow;
    private GameObject m_Effect;
    private TutoSkipScript m_Skip;
    private BlockInputWithPierce m_Block;
    private BlockInputWithPierce m_AllBlock;

    // 特殊标记（临时）
    private bool m_LockDrag;
    /// <summary>
    /// Set by Release; CreateSubGuide re-initialises a cached instance only when this is true, so
    /// asking again for a step that is still running returns it untouched.
    /// </summary>
    public bool m_bFinishMark = false;
    /// <summary>
    /// Last panel seen by OnChangeUI, used to detect entering and leaving ActiveUI.
    /// </summary>
    private PanelType m_PreUIMode;

    /// <summary>
    /// 创建子引导
    /// </summary>
    /// <param name="_iID"></param>
    public static SubGuide CreateSubGuide(int _iID)
    {
        //如果存在引导信息
        if (Singleton<DataCenter>.Ins.m_GuideData._SubGuides.ContainsKey(_iID))
        {
            //获取引导表现内容对象
            SubGuide ThisSubGuide = Singleton<DataCenter>.Ins.m_GuideData._SubGuides[_iID];
            //如果存在此对象
            if (ThisSubGuide.m_bFinishMark == true)
            {
                //开启完成标志
                ThisSubGuide.m_bFinishMark = false;
                // Reset so that the panel reported by the first OnChangeUI after reuse is not
                // skipped as unchanged.
                ThisSubGuide.m_PreUIMode = PanelType.Default;
                ThisSubGuide.Init(_iID);
            }            
        }
        //如果不存在引导信息
        else
        {
            //创建引导表现
            SubGuide Guide = new SubGuide();
            // Init runs before the Add below, so with EndControlType 0 this step finishes and its
            // NextSubGuide steps are created before it is stored.
            Guide.Init(_iID);
            //添加引导信息
            Singleton<DataCenter>.Ins.m_GuideData._SubGuides.Add(_iID, Guide);
            return Guide;
        }

        // Reached for a cached ID, whether it was just re-initialised or is still running.
        return Singleton<DataCenter>.Ins.m_GuideData._SubGuides[_iID];
    }

    //--------------------------------------------------------------------------------------------
    public void Init(int _iID)
    {
        // Paired with ResetLockClickTime in FinishGuide.
        SetLockClickTime();
        // Removed again in Release, so a re-initialised instance adds it back here.
        EventMG.SysEvent.AddFunc(SysEventType.UISys_EnableUI, OnChangeUI);

        m_GuideDataRef._GuideConfig = Singleton<ConfigMG>.Ins.m_SubGuideTable.GetConfigByKey(_iID);

        // 第一次更新一次，否则开局新手引导播放会没有显示
        OnChangeUI(Singleton<PanelJumpMG>.Ins.GetCurrentPanelType());

        // Type 1 with EndEventID 0, and types 2 and 3, keep running until their own trigger fires.
        if (m_GuideDataRef._GuideConfig.EndControlType == 1 && m_GuideDataRef._GuideConfig.EndEventID != 0)
        {
            m_Logic = Singleton<GameEventMG>.Ins.GetEventLogic(m_GuideDataRef._GuideConfig.EndEventID);
            // Gives the event logic OnFinishGuide as the callback that ends this step.
            m_Logic.Accept(0, null, null, OnFinishGuide, true);
        }
        // 马上结束，并没有开启ui
        else if (m_GuideDataRef._GuideConfig.EndControlType == 0)
        {
            // OnChangeUI has already run, so any UI it built for the current panel is destroyed by
            // Release inside this call.
            OnFinishGuide();
        }
    }

    //-------------------------------------------------------
    private void ResetLockClickTime()
    {
        Singleton<GuideMG>.Ins.ResetLockClickTime();
    }

    private void SetLockClickTime()
    {
        Singleton<GuideMG>.Ins.SetLockClickTime();
    }

    public void Release()
    {
        // Set first so UI events arriving during or after teardown are ignored by OnChangeUI.
        m_bFinishMark = true;
        //删除新引导监听
        EventMG.SysEvent.DelFunc(SysEventType.UISys_EnableUI, OnChangeUI);

        // 删除UI及表现
        if (null != m_Msg)
        {
            GameObject.Destroy(m_Msg.gameObject);
        }
        if (null != m_Dialog)
        {
            GameObject.Destroy(m_Dialog.gameObject);
        }
        if (null != m_Arrow)
        {
            GameObject.Destroy(m_Arrow.gameObject);
        }
        if (null != m_Skip)
        {
            GameObject.Destroy(m_Skip.gameObject);
        }
        if (null != m_Effect)
        {
            GameObject.Destroy(m_Effect);
        }
        if (null != m_Block)
        {
            GameObject.Destroy(m_Block.gameObject);
        }
        if (null != m_AllBlock)
        {
            GameObject.Destroy(m_AllBlock.gameObject);
        }

        if (null != m_Logic)
        {
            // The event logic is only flagged through _DeleteMark rather than removed here.
            m_Logic._DeleteMark = true;
        }
        if (null != m_ClickData)
        {
            Singleton<OnClickRectMG>.Ins.Del(m_ClickData);
            // Cleared so a later ShowClickGuide after reuse registers a fresh click entry.
            m_ClickData = null;
        }

        // 临时标记
        if (m_LockDrag == true)
        {
            m_LockDrag = false;
            // Gives back the main scene's drag that ShowClickGuide took away when LockDrag was
            // set.
            Singleton<GlobalMG>.Ins.m_MainScene.SetMainSceneBoxCanDrag(true);
        }
        if (m_GuideDataRef._GuideConfig.EndControlType == 2)
        {
            // The talk listener is added only for type 2; removing it is safe when it was never
            // added, as when drag was locked or the dialog already destroyed.
            Singleton<NotificationMG>.Ins.RemoveListener(AllEvent.Tuto_Fini_One_Talk, OnFinishGuide);
        }
    }

    /// <summary>
    /// Posts the step ID immediately, before Release, so listeners run while this instance still
    /// holds its UI; SkipGuide uses this without NextGuide.
    /// </summary>
    protected void FinishGuide()
    {
        //删除逻辑事件与引用的的点击事件
        EventMG.SysEvent.PostEvent(SysEventType.GuideSys_FinishSubGuide, m_GuideDataRef._GuideConfig.ID, null, EventHandleType.Immediately); // 数据逻辑，主引导根据结束的引导判定是否继续下一个引导

        Release();
        ResetLockClickTime();
    }

    private void NextGuide()
    {
        string NextSubGuide = m_GuideDataRef._GuideConfig.NextSubGuide;
        // Empty text or "0" means this step has no successor.
        if (string.Empty == NextSubGuide || "0" == NextSubGuide)
        {
            return;
        }

        // A comma list such as "12,13" creates step 12 then step 13; text that is not a number
        // makes Convert.ToInt32 throw.
        string[] names = NextSubGuide.Split(',');
        foreach (string name in names)
        {
            CreateSubGuide(Convert.ToInt32(name));
        }
    }

    protected void OnFinishGuide()
    {
        FinishGuide();
        NextGuide();
    }

    /// <summary>
    /// Object-taking overload so the method fits notification and click callbacks; the argument is
    /// ignored.
    /// </summary>
    protected void OnFinishGuide(System.Object _Obj)
    {
        FinishGuide();
        NextGuide();
    }

    //--------------------------------------------------------------------------------------------
    protected void OnChangeUI(System.Object _Obj)
    {
        // The argument must be a boxed int or the cast throws; panel value 0 is ignored.
        if (m_bFinishMark == true || (int)_Obj == 0)
        {
            return;
        }
        //当前界面
        PanelType CurrentUIMode = (PanelType)((int)_Obj);
        // Repeated notifications for the same panel change nothing.
        if (CurrentUIMode == m_PreUIMode)
        {
            return;
        }

        // 开启对应界面
        if (CurrentUIMode == (PanelType)(m_GuideDataRef._GuideConfig.ActiveUI))
        {
            //如果开启界面
            if (false == MoveScene())
            {
                // No pan is needed, so the UI is shown at once; otherwise the pan tween calls
                // OnFinishMoveScene when it ends.
                OnFinishMoveScene(null);
            }
        }
        // 关闭对应界面
        else if (m_PreUIMode == (PanelType)m_GuideDataRef._GuideConfig.ActiveUI)
        {
            // Leaving ActiveUI tears down all visuals, including the pan blocker if the move had
            // not finished.
            ShowClickGuide(false);
            ShowDialog(false);
            ShowMsg(false);
            ShowSkip(false);
            ShowAllBlock(false);
        }

        // 记录上次记录的界面
        m_PreUIMode = CurrentUIMode;
    }

    /// <summary>
    /// Shows the configured dialogue; the show and hide paths both use it.
    /// </summary>
    protected void ShowDialog(bool _IsShow)
    {
        int DialogueID = m_GuideDataRef._GuideConfig.DialogueID;
        // DialogueID 0 means the step has no dialog, so both showing and hiding do nothing.
        if (DialogueID == 0)
        {
            return;
        }

        if (null == m_Dialog)
        {
            // Built lazily on first call, and the talk from the event base table starts at
            // creation.
            GameObject DialogPanel = UiFactory.Ins.ShowUI(UiPrefabName.TutoDialogPanel, false, false, UIEffectType.None, true);
            m_Dialog = DialogPanel.GetComponent<TutoDialog>();
            m_Dialog.DisplayTalk(Singleton<ConfigMG>.Ins.m_EventBaseTable.GetConfigByKey(DialogueID));

            if (m_GuideDataRef._GuideConfig.EndControlType == 2)
            {
                // Type 2 ends when one dialogue talk finishes. NotificationMG keeps one copy of a
                // listener, so a dialog made again adds no second one.
                Singleton<NotificationMG>.Ins.AddListener(AllEvent.Tuto_Fini_One_Talk, OnFinishGuide);
            }
        }

        // Hiding destroys the panel rather than deactivating it.
        if (_IsShow)
        {
            m_Dialog.gameObject.SetActive(true);
        }
        else if (null != m_Dialog)
        {
            GameObject.Destroy(m_Dialog.gameObject);
        }
    }

    /// <summary>
    /// Same pattern as ShowDialog, for the message box.
    /// </summary>
    protected void ShowMsg(bool _IsShow)
    {
        int MessageBoxID = m_GuideDataRef._GuideConfig.MessageBoxID;
        if (MessageBoxID == 0)
        {
            return;
        }

        if (null == m_Msg)
        {
            GameObject MsgPanel = UiFactory.Ins.ShowUI(UiPrefabName.TutoMsgPanel, false, false, UIEffectType.None, true);
            m_Msg = MsgPanel.GetComponent<TutoMsg>();
            MessageBoxConfig Config = Singleton<ConfigMG>.Ins.m_MessageBoxTable.GetConfigByKey(MessageBoxID);
            // The NPC side and text come from the message box row, with text localised by MsgID.
            m_Msg.SetAngle(Config.NPCPos);
            m_Msg.SetText(Localization.instance.Get(Config.MsgID));
            Vector3 pos = MsgPanel.transform.localPosition;
            pos.x = Config.BoxCenterX;
            pos.y = Config.BoxCenterY;
            // Only x and y come from the config; the panel's own z is kept.
            MsgPanel.transform.localPosition = pos;
        }

        if (_IsShow)
        {
            m_Msg.gameObject.SetActive(true);
        }
        else if (null != m_Msg)
        {
            GameObject.Destroy(m_Msg.gameObject);
        }
    }

    protected bool MoveScene()
    {
        int ClickGuideID = m_GuideDataRef._GuideConfig.ClickGuideID;
        if (ClickGuideID == 0)
        {
            return false;
        }

        ClickGuideConfig Config = Singleton<ConfigMG>.Ins.m_ClickGuideTable.GetConfigByKey(ClickGuideID);
        // A pan needs both a non-zero NeedMoveScene and a non-zero ScenePosX, so x = 0 can never
        // be a pan target.
        if (Config.NeedMoveScene == 0 || Config.ScenePosX == 0)
        {
            return false;
        }

        Singleton<GlobalMG>.Ins.m_MainScene.SetMainSceneLocalPosition(Config.ScenePosX, OnFinishMoveScene);
        // The full-screen blocker stops input for the length of the pan and is removed in
        // OnFinishMoveScene.
        ShowAllBlock(true);
        return true;
    }
    protected void OnFinishMoveScene(UITweener _Tween)
    {
        // Blocker goes first, then every guide element is shown.
        ShowAllBlock(false);
        ShowClickGuide(true);
        ShowDialog(true);
        ShowMsg(true);
        ShowSkip(true);
    }
    /// <summary>
    /// Full-screen input block used only while the scene pans; Release also destroys it.
    /// </summary>
    protected void ShowAllBlock(bool _IsShow)
    {
        if (_IsShow)
        {
            GameObject Block = UiFactory.Ins.ShowUI(UiPrefabName.BlockInputWithPierce, false, false, UIEffectType.None, true);
            m_AllBlock = Block.GetComponent<BlockInputWithPierce>();
        }
        else if (null != m_AllBlock)
        {
            GameObject.Destroy(m_AllBlock.gameObject);
        }
    }
    protected void ShowSkip(bool _IsShow)
    {
        int SkipBoxID = m_GuideDataRef._GuideConfig.SkipBox;
        if (SkipBoxID == 0)
        {
            return;
        }

        if (null == m_Skip)
        {
            GameObject Skip = UiFactory.Ins.ShowUI(UiPrefabName.TutoSkipPanel, false, false, UIEffectType.None, true);
            m_Skip = Skip.GetComponent<TutoSkipScript>();
            // Pressing the skip button routes to SkipGuide.
            m_Skip.OnClickFunc = SkipGuide;
        }

        if (_IsShow)
        {
            m_Skip.gameObject.SetActive(true);
        }
        else if (null != m_Skip)
        {
            GameObject.Destroy(m_Skip.gameObject);
        }
    }

    protected void SkipGuide(System.Object _Obj)
    {
        /// <summary>
        /// 跳过
        /// </summary>
        FinishGuide();
        // Skipping ends this step without NextGuide and then asks GuideMG to end the whole main
        // guide.
        Singleton<GuideMG>.Ins.FinishMainGuide();
    }

    protected void ShowClickGuide(bool _IsShow)
    {
        // Hide path: removes effect, arrow and mask, unregisters the click entry and restores
        // drag.
        if (_IsShow == false)
        {
            if (null != m_Effect)
            {
                GameObject.Destroy(m_Effect.gameObject);
            }
            if (null != m_Arrow)
            {
                GameObject.Destroy(m_Arrow.gameObject);
            }
            if (null != m_Block)
            {
                GameObject.Destroy(m_Block.gameObject);
                m_Block = null;
            }
            if (null != m_ClickData)
            {
                Singleton<OnClickRectMG>.Ins.Del(m_ClickData);
                m_ClickData = null;
            }
            if (m_LockDrag == true)
            {
                m_LockDrag = false;
                Singleton<GlobalMG>.Ins.m_MainScene.SetMainSceneBoxCanDrag(true);
            }
            return;
        }

        int ClickGuideID = m_GuideDataRef._GuideConfig.ClickGuideID;
        if (ClickGuideID == 0)
        {
            return;
        }

        ClickGuideConfig Config = Singleton<ConfigMG>.Ins.m_ClickGuideTable.GetConfigByKey(ClickGuideID);
        GameObject ClickGuide = null;
        // Empty or "0" ClickIndex means no target; the lookup may also return null.
        if (string.Empty != Config.ClickIndex && "0" != Config.ClickIndex)
        {
            //这里去寻找的地方，有一定的方式，一个是静态的，一个是动态的，静态的是指照着路径走，动态的是指加了贴图组件，需要动态查找
            ClickGuide = UIFunc.FindObjByName(Config.ClickIndex);
        }

        // With no target, a mask still covers the screen with a zero-size pierce rect, and no
        // effect, arrow or click entry is made, so a type 3 step cannot end by clicking.
        if (null == ClickGuide)
        {
            if (Config.NeedMask != 0 && null == m_Block)
            {
                GameObject Block = UiFactory.Ins.ShowUI(UiPrefabName.BlockInputWithPierce, false, false, UIEffectType.None, true);
                m_Block = Block.GetComponent<BlockInputWithPierce>();
                m_Block.m_PierceRect = new Rect(0, 0, 0, 0);
            }
            return;
        }

        Vector3 WorldPos = ClickGuide.transform.position;

        // 创建引导黑遮罩
        if (Config.NeedMask != 0 && null == m_Block)
        {
            GameObject Block = UiFactory.Ins.ShowUI(UiPrefabName.BlockInputWithPierce, false, false, UIEffectType.None, true);
            m_Block = Block.GetComponent<BlockInputWithPierce>();
            // Hole size is the target's world scale times its BoxCollider size, then scaled by the
            // blocker's world-to-local diagonal; e.g. 0.0025 x 200 = 0.5 world units, times m00 =
            // 400 gives 200 local. A target with no BoxCollider makes this throw.
            Vector3 Scale = ClickGuide.transform.lossyScale;
            BoxCollider Collder = ClickGuide.GetComponent<BoxCollider>();
            Scale.x *= Collder.size.x;
            Scale.y *= Collder.size.y;
            
            Matrix4x4 World2Local = m_Block.transform.worldToLocalMatrix;
            Scale.x *= (World2Local.m00);
            Scale.y *= (World2Local.m11);

            // The rect's position is the target's position in the blocker's local space.
            Vector3 LocalPos = Block.transform.InverseTransformPoint(WorldPos);
            m_Block.m_PierceRect = new Rect(LocalPos.x, LocalPos.y, Scale.x, Scale.y);
        }

        // 亲，锁本引导的可点击操作只有这种引导是不能让玩家拖动背景的
        if (Config.LockDrag != 0)
        {
            // LockDrag needs a mask and ActiveUI 33; otherwise an error is logged and the early
            // return skips effect, arrow and click registration.
            if (Config.NeedMask == 0)
            {
                DebugEx.Error("SuperError: LockDrag Config Error");
                return;
            }

            if (m_GuideDataRef._GuideConfig.ActiveUI != 33)
            {
                DebugEx.Error("SuperError: LockDrag Config Error");
                return;
            }

            m_LockDrag = true;
            Singleton<GlobalMG>.Ins.m_MainScene.SetMainSceneBoxCanDrag(false);
        }

        //创建点击效果
        if (Config.NeedEffect != 0 && null == m_Effect)
        {
            // The effect is loaded from its asset bundle and parented to the target so it moves
            // with it.
            GameObject Prefab = (DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Effect/prefab/effect_xinshouyindao")) as GameObject;
            m_Effect = NGUITools.AddChild(ClickGuide, Prefab, true);

            //设置世界坐标为点击按钮的世界坐标
            Vector3 Pos3 = WorldPos;

            //在世界坐标下设置点击特效与按钮的相对位置
            Pos3.x += Config.EffectCenterX;
            // EffectCenterX/Y are world-space offsets from the target's position.
            Pos3.y += Config.EffectCenterY;

            m_Effect.transform.position = Pos3;

            //由于ngui中的防止特效被遮挡的作用，所以对Z轴做相应是人为处理
            Pos3 = m_Effect.transform.localPosition;
            // Only z is overridden, in local space: if GetCurrentUIZValue returns 0, local z
            // becomes -50.
            Pos3.z = Singleton<UIMG>.Ins.GetCurrentUIZValue() - 50;
            m_Effect.transform.localPosition = Pos3;
        }

        if (Config.NeedArrow != 0 && null == m_Arrow)
        {
            GameObject Arrow = UiFactory.Ins.ShowUI(UiPrefabName.TutoArrow, false, false, UIEffectType.None, true);
            // Parented to the target, placed at its world x and y with the arrow's own z kept,
            // then offset in the target's local space by ArrowPos.
            Arrow.transform.parent = ClickGuide.transform;
            m_Arrow = Arrow.GetComponent<MoveEllipse>();

            Vector3 Pos = WorldPos;
            Pos.z = Arrow.transform.position.z;
            Arrow.transform.position = Pos;
            Arrow.transform.localPosition += new Vector3(Config.ArrowPosX, Config.ArrowPosY, 0);

            Vector3 Angle = m_Arrow.transform.eulerAngles;
            // 上方
            if (Config.ArrowDir == 0)
            { }
            // 下方
            else if (Config.ArrowDir == 1)
            {
                Angle.z = 180;
            }
            // 右方
            else if (Config.ArrowDir == 2)
            {
                Angle.z = -90;
                m_Arrow.m_A = m_Arrow.m_B;
                m_Arrow.m_B = 0;
            }
            // 左方
            else if (Config.ArrowDir == 3)
            {
                Angle.z = 90;
                m_Arrow.m_A = m_Arrow.m_B;
                m_Arrow.m_B = 0;
            }
            // Directions outside 0 to 3 keep the prefab's angle.
            m_Arrow.transform.eulerAngles = Angle;
        }

        // 当为点击引导类型的节点类型时
        if (m_GuideDataRef._GuideConfig.EndControlType == 3 && null == m_ClickData)
        {
            // Reached only when a target was found; clicking it calls OnFinishGuide.
            m_ClickData = new ClickData();
            m_ClickData._Obj = ClickGuide;
            m_ClickData._CallBack = OnFinishGuide;
            Singleton<OnClickRectMG>.Ins.Add(m_ClickData);
        }
    }
}
