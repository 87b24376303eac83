/*
 * Applies view commands to an actor's scene object: position, facing, tint, the skeletal animator,
 * weapon textures, clip speeds, weapon effect prefabs and a flash. ChangeAvatar must run before
 * the other animator-based calls, because it creates m_Animation and has FindNode locate the bones
 * that effect holders attach to. Weapon effects hang under the weapon bone in combat; for UI
 * display they live under the EffectCamera object and are moved each frame by Update to follow the
 * bone on screen. OnDestroy, OnDisable and OnEnable tie the effect holders' lifetime and active
 * state to this object.
 */
using UnityEngine;

public class ActorViewFunc:iCombatInstance
{
    /// <summary>
    /// Bones found by FindNode in the current animator; each stays null if no child carries that
    /// exact name.
    /// </summary>
    protected Transform m_Root;

    protected Transform m_Weapon1;
    protected Transform m_Weapon2;

    /// <summary>
    /// Holder nodes for weapon effects, rebuilt on each ChangeWeaponEffect: under the weapon bone
    /// for combat, or under EffectCamera for UI.
    /// </summary>
    protected Transform m_WeaponEffect1;
    protected Transform m_WeaponEffect2;

    protected DBAnimator m_Animation;

    protected void	 ChangePos( Vector3 vPos )
	{
        ActorUtility.AdjustZValue(ref vPos);
		this.transform.position = vPos;
	}
	
	protected void ChangeFace( Vector3 vScale )
	{
		Vector3 		_AngleV3 = this.transform.localEulerAngles;
		// Scale z 1 gives yaw 0 and z -1 gives yaw 180; any other z keeps the current yaw but is
		// still written into the scale. ActionAttackObject sends z 1 when its target lies to the
		// left.
		if( 1 == vScale.z )
		{
			_AngleV3.y = 0;
		}
		else if( -1 == vScale.z )
		{
			_AngleV3.y = 180;
		}
		this.transform.localEulerAngles =_AngleV3;
		this.transform.localScale = vScale;
	}
	
	protected void ChangeColor( object _Color )
	{
		// Expects a boxed int holding an AnimColorState value.
		m_Animation.changeAnimatorColor( (AnimColorState)(int)_Color) ;
	}
    protected void ChangeAvatar(CombatEventData _Data)
    {
        string      _MainPath = (string)_Data.m_FirstObject;
        string      _ResPath = (string)_Data.m_SecondObject;
        bool        _IsUI = false;
        // The third object is optional; when it is absent the animator is treated as non-UI.
        if(null != _Data.m_ThirdObject)
        {
            _IsUI = (bool)_Data.m_ThirdObject;
        }
        
        if (null == this.m_Animation)
        {
            m_Animation = DBAnimationMG.Instance.createOneAnimator(_MainPath, _ResPath);
            m_Animation.isUIused = _IsUI;
            m_Animation.transform.parent = this.transform;
            m_Animation.transform.localPosition = Vector3.zero;
            m_Animation.transform.localEulerAngles = Vector3.zero;
			// Local scale follows the resolution rates from SuitResolution on x and y, with z kept
			// at 1.
			m_Animation.transform.localScale = new Vector3( Singleton<SuitResolution>.Ins.GetActorXRate(), Singleton<SuitResolution>.Ins.GetActorYRate(), 1 );
            // FindNode must follow creation so the stored bones belong to the new skeleton.
            FindNode();
            // Each listed clip gets triggerRecall as its end callback; idle and run are not
            // registered here.
            m_Animation.AddCBToAnimationClip("die", triggerRecall);
            m_Animation.AddCBToAnimationClip("behit",triggerRecall);
            m_Animation.AddCBToAnimationClip("attack1", triggerRecall);
            m_Animation.AddCBToAnimationClip("attack2", triggerRecall);
            m_Animation.AddCBToAnimationClip("skills1", triggerRecall);
            m_Animation.AddCBToAnimationClip("skills2", triggerRecall);
            m_Animation.AddCBToAnimationClip("skills3", triggerRecall);
            m_Animation.AddCBToAnimationClip("skills4", triggerRecall);
            m_Animation.AddCBToAnimationClip("select", triggerRecall);
            m_Animation.AddCBToAnimationClip("magic1", triggerRecall);
            m_Animation.AddCBToAnimationClip("magic2", triggerRecall);
            m_Animation.AddCBToAnimationClip("magic3", triggerRecall);
        }
        else
        {
            // Replacing an avatar destroys the old animator object and recurses once; with
            // m_Animation now null, the second call takes the create branch.
            GameObject.Destroy(this.m_Animation.gameObject);
            m_Animation = null;
            ChangeAvatar(_Data);
        }
    }
    protected void ChangeWeapon(CombatEventData _Data)
    {
        string _StrChild = (string)_Data.m_FirstObject;
        string _StrTexture = (string)_Data.m_SecondObject;
        // The argument order differs from the event: the second object is the texture and the
        // third is the prefab name.
        string _StrPrefabName =  (string)_Data.m_ThirdObject;
        m_Animation.replaceTextureAtBone(_StrChild, _StrPrefabName, _StrTexture);
    }
    protected void ChangeAnimationSpeed(CombatEventData _Data)
    {
        float _fSpeed = (float)_Data.m_SecondObject;
        string _AnimationName = (string)_Data.m_FirstObject;
        // Speed is a playback multiplier; ActionAttackObject's value of 3 plays the clip three
        // times as fast.
        m_Animation._animation[_AnimationName].speed = _fSpeed;
    }
    protected void ChangeWeaponEffect(CombatEventData _Data)
    {
        string _StrChild = (string)_Data.m_FirstObject;
        
        bool bIsForCombat = (bool)_Data.m_ThirdObject;
        // The holder is rebuilt first, which destroys any previous effect, and the new prefab is
        // then attached to it.
        if (bIsForCombat)
        {
            WeaponEffectForCombat(_StrChild);
        }
        else
        {
            WeaponEffectForUI(_StrChild);
        }
        
        Transform _TargetTransform = null;
        // Only the exact names weapon1Effect and weapon2Effect get a prefab, while the holder step
        // matches any name containing weapon1 or weapon2; a name like weapon1 gets an empty
        // holder.
        if(_StrChild == "weapon1Effect" && null != m_WeaponEffect1)
        {
            // The prefab path is Effect/prefab/ followed by the second object.
            Object _EffectPrefab = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Effect/prefab/" + (string)_Data.m_SecondObject, typeof(Object));
            GameObject _Instant = GameObject.Instantiate(_EffectPrefab) as GameObject;
            _TargetTransform = _Instant.transform;
            _TargetTransform.parent = m_WeaponEffect1;
            _TargetTransform.localPosition = Vector3.zero;
            if (bIsForCombat)
            {
                ActorUtility.AdjustEffectPos(_Instant, m_WeaponEffect1.gameObject);
            }
            else
            {
                // Moves the new effect instance and all its children onto the Effect layer that
                // the UI holder already uses.
                foreach(Transform _Transform in m_WeaponEffect1.GetComponentsInChildren<Transform>())
                {
                    _Transform.gameObject.layer = LayerMask.NameToLayer("Effect");
                }
            }
        }
        else if(_StrChild == "weapon2Effect" && null != m_WeaponEffect2)
        {
            Object _EffectPrefab = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Effect/prefab/" + (string)_Data.m_SecondObject);
            GameObject _Instant = GameObject.Instantiate(_EffectPrefab) as GameObject;
            _TargetTransform = _Instant.transform;
            _TargetTransform.parent = m_WeaponEffect2;
            _TargetTransform.localPosition = Vector3.zero;
            if (bIsForCombat)
            {
                ActorUtility.AdjustEffectPos(_Instant, m_WeaponEffect2.gameObject);
            }
            else
            {
                foreach (Transform _Transform in m_WeaponEffect2.GetComponentsInChildren<Transform>())
                {
                    _Transform.gameObject.layer = LayerMask.NameToLayer("Effect");
                }
            }
        }
    }
    protected void PlayFlash()
    {
        // Each call adds another TwinkleEffect component set for five flashes 0.1 s apart.
        TwinkleEffect _TwinkleEffect = this.gameObject.AddComponent<TwinkleEffect>();
        _TwinkleEffect.m_bNeedDestroy = true;
        _TwinkleEffect.m_iTwinkleTimes = 5;
        _TwinkleEffect.m_fTwinkleInterval = 0.1f;
    }
    protected void FindNode()
    {
        // Searches the whole animator hierarchy; if a name repeats, the last match in traversal
        // order is kept.
        Transform[] _ChildArray = this.m_Animation.GetComponentsInChildren<Transform>();
        foreach(Transform _Transform in _ChildArray)
        {
            if(_Transform.name == "weapon1")
            {
                m_Weapon1 = _Transform;
            }
            else if(_Transform.name == "weapon2")
            {
                m_Weapon2 = _Transform;
            }
            else if(_Transform.name == "root")
            {
                m_Root = _Transform;
            }
        }
    }
    protected void WeaponEffectForCombat(string _StrChild)
    {
        // The weapon1 test comes first, so a name containing both weapon1 and weapon2 picks
        // weapon1.
        if (_StrChild.Contains("weapon1"))
        {
            if(null != m_WeaponEffect1)
            {
                GameObject.Destroy(m_WeaponEffect1.gameObject);
            }
            GameObject _EffectNode = new GameObject();
            _EffectNode.name = _StrChild + "Effect";
            m_WeaponEffect1 = _EffectNode.transform;
            m_WeaponEffect1.parent = m_Weapon1;
            // An identity local transform puts an effect placed at the holder's origin exactly on
            // the bone.
            m_WeaponEffect1.localScale = Vector3.one;
            m_WeaponEffect1.localPosition = Vector3.zero;
            m_WeaponEffect1.localRotation = Quaternion.identity;
        }
        else if (_StrChild.Contains("weapon2"))
        {
            if (null != m_WeaponEffect2)
            {
                GameObject.Destroy(m_WeaponEffect2.gameObject);
            }
            GameObject _EffectNode = new GameObject();
            _EffectNode.name = _StrChild + "Effect";
            m_WeaponEffect2 = _EffectNode.transform;
            m_WeaponEffect2.parent = m_Weapon2;
            m_WeaponEffect2.localScale = Vector3.one;
            m_WeaponEffect2.localPosition = Vector3.zero;
            m_WeaponEffect2.localRotation = Quaternion.identity;
        }
    }
    protected void WeaponEffectForUI(string _StrChild)
    {
        if (_StrChild.Contains("weapon1"))
        {
            if (null != m_WeaponEffect1)
            {
                GameObject.Destroy(m_WeaponEffect1.gameObject);
            }
            GameObject _EffectNode = new GameObject();
            _EffectNode.name = _StrChild + "Effect";
            _EffectNode.layer = LayerMask.NameToLayer("Effect");
            m_WeaponEffect1 = _EffectNode.transform;
            // UI holders hang under the EffectCamera object with no local transform set; Update
            // positions them each frame.
            m_WeaponEffect1.parent = GameObject.Find("EffectCamera").transform;
        }
        else if (_StrChild.Contains("weapon2"))
        {
            if (null != m_WeaponEffect2)
            {
                GameObject.Destroy(m_WeaponEffect2.gameObject);
            }
            GameObject _EffectNode = new GameObject();
            _EffectNode.name = _StrChild + "Effect";
            _EffectNode.layer = LayerMask.NameToLayer("Effect");
            m_WeaponEffect2 = _EffectNode.transform;
            m_WeaponEffect2.parent = GameObject.Find("EffectCamera").transform;
        }
    }
    public override void setCallBack(object  callback)
    {
        if( null == callback )
        {
            return;
        }
        // Only a Play_Animation event installs a finish callback (the clip end calls it); any other event type is ignored.
        if( (int)CombatEvent.Actor_View_Play_Animation == (int)EventData.First( callback ) )
        {
            OnEventFinished = (delEventFinished)EventData.Second( callback );
        }
    }
    void Update()
    {
        Camera _UICamera = null;
        // Only objects on UILayer need this tracking; combat holders are bone children and follow
        // on their own.
        if (this.gameObject.layer == LayerMask.NameToLayer("UILayer"))
        {
            Transform _UIRoot = Singleton<UIMG>.Ins.GetUIRoot().transform;
            _UICamera = _UIRoot.FindChild("Camera").GetComponent<Camera>();
        }
        else
        {
            return;
        }

        Camera _EffectCamera = GameObject.Find("EffectCamera").GetComponent<Camera>();

        if (null != this.m_WeaponEffect1)
        {
            // The bone's world position goes to screen space through the UI camera, then back to
            // world space through the effect camera, so the effect overlays the bone on screen.
            Vector3 _PosInUI = m_Weapon1.transform.position;
            _PosInUI = _UICamera.WorldToScreenPoint(_PosInUI);
            _PosInUI = _EffectCamera.ScreenToWorldPoint(_PosInUI);

            m_WeaponEffect1.transform.position = _PosInUI;
            m_WeaponEffect1.transform.rotation = m_Weapon1.transform.rotation;

            // Scale is the bone's world scale converted into the UI root's local units by the x
            // and y diagonal terms of its matrix, with z fixed at 1.
            Vector3 _LocalScale = m_Weapon1.transform.lossyScale;
            if (this.gameObject.layer == LayerMask.NameToLayer("UILayer"))
            {
                Transform _UIRoot = Singleton<UIMG>.Ins.GetUIRoot().transform;
                Matrix4x4 _M = _UIRoot.worldToLocalMatrix;
                _LocalScale.x *= _M.m00;
                _LocalScale.y *= _M.m11;
                _LocalScale.z = 1f;
            }
            m_WeaponEffect1.transform.localScale = _LocalScale;
        }

        if (null != this.m_WeaponEffect2)
        {
            Vector3 _PosInUI = m_Weapon2.transform.position;
            _PosInUI = _UICamera.WorldToScreenPoint(_PosInUI);
            _PosInUI = _EffectCamera.ScreenToWorldPoint(_PosInUI);

            m_WeaponEffect2.transform.position = _PosInUI;
            m_WeaponEffect2.transform.rotation = m_Weapon2.transform.rotation;

            Vector3 _LocalScale = m_Weapon2.transform.lossyScale;
            if (this.gameObject.layer == LayerMask.NameToLayer("UILayer"))
            {
                Transform _UIRoot = Singleton<UIMG>.Ins.GetUIRoot().transform;
                Matrix4x4 _M = _UIRoot.worldToLocalMatrix;
                _LocalScale.x *= _M.m00;
                _LocalScale.y *= _M.m11;
                _LocalScale.z = 1f;
            }
            m_WeaponEffect2.transform.localScale = _LocalScale;
        }
    }
    void OnDestroy()
    {
        // UI holders sit outside this object's hierarchy under EffectCamera, so they are destroyed
        // here explicitly along with the combat ones.
        if (null != m_WeaponEffect1)
        {
            GameObject.Destroy(m_WeaponEffect1.gameObject);
        }
        if (null != m_WeaponEffect2)
        {
            GameObject.Destroy(m_WeaponEffect2.gameObject);
        }
    }
    void OnDisable()
    {
        // Hides the holders along with the actor, since UI holders are not its children and would
        // otherwise stay visible.
        if (null != m_WeaponEffect1)
        {
            m_WeaponEffect1.gameObject.SetActive(false);
        }
        if (null != m_WeaponEffect2)
        {
            m_WeaponEffect2.gameObject.SetActive(false);
        }
    }
    void OnEnable()
    {
        if (null != m_WeaponEffect1)    
        { 
            m_WeaponEffect1.gameObject.SetActive(true);
        }
        if (null != m_WeaponEffect2)
        {
            m_WeaponEffect2.gameObject.SetActive(true);
        }
    }
}
