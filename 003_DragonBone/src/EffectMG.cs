/*
 * Spawns skill effects from config tables, either attached to a combat actor or on a flying
 * projectile object. PlayEffectArray splits a comma-separated ID string and routes each ID to
 * PlayBindEffect or PlayFlyEffect based on the style. Each path reads its config, loads the prefab
 * by name from the asset bundle loader, and places it using CalcRelationOffset plus a parsed
 * offset string. The caller's boxed object must match the style: a BindInfo for bind effects,
 * otherwise a FlyInfo.
 */
using UnityEngine;

public class EffectMG : Singleton<EffectMG>
{
    /// <summary>
    /// Boxed payload for bind effects. _iDir of -1 marks a mirrored actor, and _BindObject becomes
    /// the parent of the effect.
    /// </summary>
    public struct BindInfo
    {
        public int _iDir;
        public iCombatInstance _BindObject;
    }
    /// <summary>
    /// Boxed payload for fly effects. _iFrom and _iTarget are actor uids for the start and end
    /// offsets, and _iDir is the horizontal sign that mirrors the x offsets.
    /// </summary>
    public struct FlyInfo 
    {
        public int _iDir;
        public int _iFrom;
        public int _iTarget;
        public SkillFuncFlyNormal _BindObject;
    }

    public EffectMG()
    {
        
    }

    public Transform PlayEffectArray(string _EffectStr, System.Object _Obejct, EffectStyle _Style)
    {
        Transform _EffectTransform = null;
        // "3,7" plays effect 3 and then 7. Only the transform of the last one is returned. A
        // non-numeric entry makes Convert.ToInt32 throw.
        string[] _StrArray = _EffectStr.Split(new char[] { ',' });
        foreach (var v in _StrArray)
        {
            var _iEffectID = System.Convert.ToInt32(v);
            // Any ID of zero or below ends the loop with null, even if earlier IDs already spawned
            // effects.
            if(_iEffectID <= 0)
            {
                return null;
            }
            if (EffectStyle.Play_Effect_File_Bind_Object == _Style)
            {
                _EffectTransform = PlayBindEffect(_iEffectID, _Obejct);
            }
            else
            {
                _EffectTransform = PlayFlyEffect(_iEffectID, _Obejct);
            }
        }

        return _EffectTransform;
    }

    private Transform PlayBindEffect(int _ID, System.Object _Obj)
    {
        SkillBindEffectConfig config = Singleton<ConfigMG>.Ins.m_SkillBindEffectTable.GetConfigByKey(_ID);
        if (config.EffectName == "0")
        {
            DebugEx.Error("Error config with Effect id " + _ID);
        }

        // An unboxing cast, so passing a FlyInfo or any other type here throws
        // InvalidCastException.
        BindInfo _BindInfo = (BindInfo)_Obj;
        if (null == _BindInfo._BindObject)
        {
            return null;
        }

        // An empty container is parented to the actor so the offset can be applied to it while the
        // prefab instance stays at its local origin.
        GameObject _EffectGb = new GameObject("Effect" + config.EffectName);
        _EffectGb.transform.parent = _BindInfo._BindObject.transform;
        _EffectGb.transform.localPosition = Vector3.zero;

		Object ifxPrefab = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Effect/prefab/"+config.EffectName);
        if (null == ifxPrefab)
        {
            DebugEx.Error("Error Create effect " + config.EffectName);
        }
        GameObject _SkillIfx = GameObject.Instantiate(ifxPrefab, _EffectGb.transform.position, Quaternion.identity) as GameObject;
        _SkillIfx.transform.parent = _EffectGb.transform;
        _SkillIfx.transform.localPosition = Vector3.zero;
        _SkillIfx.gameObject.transform.localScale = Vector3.one;

        // Only configs with CareDir 1 turn to face a mirrored actor. The rotation is 180 degrees
        // about Y.
        if (1 == config.CareDir && -1 == _BindInfo._iDir)
        {
            _SkillIfx.gameObject.transform.localRotation = Quaternion.AngleAxis(180, new Vector3(0, 1, 0));
        }

        // BeforeOrAfter is passed as the z selector, which pushes the effect in front of or behind
        // the actor.
        Vector3 _Position = CalcRelationOffset(_BindInfo._BindObject.uid, config.WidthOffset, config.HeightOffset, config.BeforeOrAfter);
        Vector3 _Offset = ParseOffset(config.OffsetPos);
        _Position += _Offset;
        _EffectGb.transform.localPosition = _Position;

        ActorUtility.AdjustEffectPos(_SkillIfx, _EffectGb, config.BeforeOrAfter);

        // The timed-destroy component moves from the instance to the container. After the same
        // delay the whole container is removed, not just the inner instance.
        destroyThisTimed _destroyThisTimed = _SkillIfx.GetComponent("destroyThisTimed") as destroyThisTimed;
        if (null != _destroyThisTimed)
        {
            destroyThisTimed _EffectDestoryTimed = _EffectGb.AddComponent("destroyThisTimed") as destroyThisTimed;

            _EffectDestoryTimed.destroyTime = _destroyThisTimed.destroyTime;
            GameObject.Destroy(_destroyThisTimed);
        }

        return _EffectGb.transform;
    }

    private Transform PlayFlyEffect(int _ID, System.Object _Obj)
    {
        SkillFlyEffectConfig config = Singleton<ConfigMG>.Ins.m_SkillFlyEffectTable.GetConfigByKey(_ID);
        if (config.EffectName == "0")
        {
            DebugEx.Error("Error config with Effect id " + _ID);
        }

        FlyInfo _FlyInfo = (FlyInfo)_Obj;
        if (null == _FlyInfo._BindObject)
        {
            return null;
        }

        // The start offset is measured from the source actor. Its x is mirrored by _iDir and added
        // to the fly object's current world position.
        Vector3 _Position = CalcRelationOffset(_FlyInfo._iFrom, config.WidthOffset, config.HeightOffset, config.BeforeOrAfter);
        Vector3 _Offset = ParseOffset(config.StartOffsetPos);
        _Position += _Offset;
        _Position.x *= _FlyInfo._iDir;
        _FlyInfo._BindObject.transform.position += _Position;

		Object ifxPreBind = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Effect/prefab/"+config.EffectName);
        if (null == ifxPreBind)
        {
            DebugEx.Error("Error Create effect " + config.EffectName);
        }
        GameObject _EffectGb = GameObject.Instantiate(ifxPreBind, _FlyInfo._BindObject.transform.position, Quaternion.identity) as GameObject;
        _EffectGb.transform.parent = _FlyInfo._BindObject.transform;
        _EffectGb.transform.localPosition = Vector3.zero;

        // The end offset uses the target actor, with x mirrored the opposite way. It is stored on
        // the fly object for its own movement code to use.
        _Position = CalcRelationOffset(_FlyInfo._iTarget, config.WidthOffset, config.HeightOffset, config.BeforeOrAfter);
        _Position += ParseOffset(config.EndOffsetPos);
        _Position.x *= _FlyInfo._iDir * -1;
        _FlyInfo._BindObject.m_Info._vOffPos = _Position;

        return _EffectGb.gameObject.transform;
    }

    private Vector3 ParseOffset(string _StrOffset)
    {
        return TypeFunc.ParseVector3FromString(_StrOffset);
    }

    /// <summary>
    /// Builds a local offset from actor size. For width 100 and height 200 with selectors (1,3,1)
    /// the result is (50, 250, -1). X and y stay 0 if the actor does not exist, but z is always set
    /// to -1 or +1.
    /// </summary>
    private Vector3 CalcRelationOffset(int _iUID, int _XOffset, int _YOffset, int _ZOffset)
    {
        Vector3 _vPosition = new Vector3(0, 0, 0);
        if (ActorUtility.IsActorObjectExist(_iUID))
        {
            if (1 == _XOffset)
            {
                _vPosition.x += Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[_iUID]._Width / 2f;
            }

            if (1 == _YOffset)
            {
                _vPosition.y = 0;
            }
            else if (2 == _YOffset)
            {
                _vPosition.y += Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[_iUID]._Height / 2f;
            }
            else if (3 == _YOffset)
            {
                _vPosition.y += Singleton<DataCenter>.Ins.m_CombatData.m_CombatActorDatas[_iUID]._Height + 50;
            }
        }

        if (1 == _ZOffset)
        {
            _vPosition.z -= 1;
        }
        else
        {
            _vPosition.z += 1;
        }

        return _vPosition;
    }
}
