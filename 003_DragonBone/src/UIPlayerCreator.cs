/*
 * Builds a display copy of a hero for the UI. It reuses PlayerCreator's look and weapon steps but
 * registers no combat data, AI or birth effect. It parents the instance under a given transform,
 * moves it onto UILayer and plays idle.
 */
using UnityEngine;

/// <summary>
/// 游戏中玩家实例的活动类
/// </summary>
public class UIPlayerCreator : PlayerCreator
{

    /// <summary>
    /// Returns the view instance itself rather than an id.
    /// </summary>
    public iCombatInstance CreateIns(RoleData _Data,Transform _Parent)
    {
        CreateStep1_Reset(_Data);
        CreateStep2_LoadPerfeb();
        CreateStep3_LoadAnimation(true);
        CreateStep3_1_LoadWeapon();
        CreateStep4_InitData(_Parent);
        CreateStep7_AddColliderBox();
        return m_Ins;
    }

    void SetLayer(GameObject parent)
    {
        // Sets this object and each child to UILayer and recurses into the children, so the whole
        // hierarchy ends up on UILayer.
        int _ChildNum =  parent.transform.childCount;
        parent.layer = LayerMask.NameToLayer("UILayer");
        for (int i = 0; i < _ChildNum;++i )
        {
            parent.transform.GetChild(i).gameObject.layer =  LayerMask.NameToLayer("UILayer");
            SetLayer(parent.transform.GetChild(i).gameObject);
        }

        // Any DBAnimator found is also told to switch to UILayer.
        DBAnimator _DBIns = parent.GetComponentInChildren<DBAnimator>();
        if (_DBIns != null)
        {
            _DBIns.changeLayer("UILayer");
        }
    }

    void CreateStep1_Reset(RoleData _Data)
    {
        m_Ins = null;
        m_RoleData = _Data;
        m_iConfigID = _Data._ConfigId;
    }

    protected override void CreateStep2_LoadPerfeb()
	{
        Object _PerfebObj = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("ReservedResource/Prefab/Actor", typeof(GameObject));
		if (_PerfebObj == null)
		{
			DebugEx.Error("Can't Load Actor Perfeb.");
		}
		GameObject _GameObject = Object.Instantiate(_PerfebObj) as GameObject;
		// m_Ins must be set here, because every later step works on it.
		m_Ins = _GameObject.GetComponent<ActorView>();
        m_Ins.uid = m_iID;
	}

    protected override void CreateStep3_1_LoadWeapon()
    {
        int _iWeapon = 0;
        if (m_RoleData._Gears.ContainsKey(GearType.Weapon))
        {
            _iWeapon = m_RoleData._Gears[GearType.Weapon];
        }
        if (_iWeapon == 0)
        {
            return;
        }
        // Weapon effects are created with _IsCombat set to false.
        ChangeWeapon(_iWeapon, m_Ins,false);
    }
    private void CreateStep4_InitData(Transform _Parent)
    {
        Transform _TransIns = m_Ins.gameObject.transform;
        _TransIns.parent = _Parent;
        // Placed at the parent's origin with no rotation.
        _TransIns.localPosition = Vector3.zero;
        _TransIns.localRotation = Quaternion.identity;
       m_Ins.OnRecvEvent(CombatEvent.Actor_View_Change_Face, null, new Vector3(1f,1f,-1f));
       SetLayer(m_Ins.gameObject);
       m_Ins.OnRecvEvent(CombatEvent.Actor_View_Play_Animation, null, "idle");
    }
}
