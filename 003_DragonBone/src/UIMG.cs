/*
 * Loads UI prefabs from asset bundles, parents them under one shared UI root, and destroys them
 * again on request. The root is looked up by name, or instantiated when absent, each time it is
 * needed. Each newly shown UI is tracked in one of three holders: the z-stacked pool, the pool of
 * UIs that keep their own z, or a single mutex slot. UIs in the stacked pool, and the mutex UI,
 * get a z 100 below the lowest z already used, so each new one is drawn in front. When that z
 * would reach -2800, the pool is packed back toward _InitZValue.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class UIMG : Singleton<UIMG>
{
    /// <summary>
    /// The one mutually exclusive UI; showing another mutex UI destroys the previous one first.
    /// </summary>
    private GameObject _currentDisplayMutexUi;
    /// <summary>
    /// Last z handed out by updateZValueForNewUI. ResetZValue zeroes it, but the next shown UI
    /// recomputes it from the live UIs anyway.
    /// </summary>
    private float _topMostUIZValue = 0;

    private GameObject _uiRoot;
    /// <summary>
    /// Baseline z. The first z-managed UI gets _InitZValue - 100, and a repack puts pool entry i at
    /// _InitZValue - i*100.
    /// </summary>
    public float _InitZValue;

    //lowest z value a ui may get before the pool is repositioned  
    private float _MaxTopUIZvalue = -2800f;

    //list used for normal UI  
    private List<GameObject> _UIPool = new List<GameObject>();

    //list used for ui that keeps its own z value  
    private List<GameObject> _UIPoolNoZValue = new List<GameObject>();

    public UICamera _UICamera
    {
        get;
        set;
    }


    public void initializeSingleton()
    {
        checkCurrentUIRoot();
    }

    public void ResetZValue()
    {
        _topMostUIZValue = 0;
    }

    public GameObject GetUIRoot()
    {
        checkCurrentUIRoot();
        return _uiRoot;
    }

    public void checkCurrentUIRoot()
    {
        // Lazy lookup: a scene root found by name is reused; otherwise the root is instantiated
        // from a prefab, and the camera is cached either way.
        if (_uiRoot == null)
        {
            //reload UI Scene  
            _uiRoot = GameObject.Find("UI Root (2D)");
            if (_uiRoot == null)
            {
                GameObject _uiRootPrefab = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("ReservedResource/Prefab/UI Root (2D)", typeof(GameObject)) as GameObject;
                // Moving the loaded prefab before instantiating makes the clone start at (5000,
                // 5000, 0).
                _uiRootPrefab.transform.localPosition = new Vector3(5000, 5000, 0);
                _uiRoot = GameObject.Instantiate(_uiRootPrefab) as GameObject;
                _uiRoot.name = "UI Root (2D)";
            }
            _UICamera = _uiRoot.GetComponentInChildren<UICamera>();
        }
    }

    public GameObject ShowUI(string uiprefabpath, bool bmutex, bool bmodal, UIEffectType effectType, bool isNeedUpdateZ = true)
    {
        GameObject newUI = null;

        newUI = createNewUI(uiprefabpath, isNeedUpdateZ);

        switch (effectType)
        {
            case UIEffectType.SwitchIn:
                break;
            case UIEffectType.PopOut:
                TweenScale ts = TweenScale.Begin(newUI, .15f, new Vector3(1, 1, 1), null);
                ts.from = new Vector3(.2f, .2f, .2f);
                ts.method = UITweener.Method.EaseOut;
                break;
            default:
                break;
        }



        // Mutex UIs live only in the mutex slot and never in either pool, even though they got a z
        // from createNewUI.
        if (bmutex)
            addNewMutexUI(newUI);
        else
        {
            if (isNeedUpdateZ)
            {
                _UIPool.Add(newUI);
            }
            else
            {
                _UIPoolNoZValue.Add(newUI);
            }
        }

        //add block input if its modal  
        if (bmodal)
        {
            // The block-input component goes on the shown UI itself.
            newUI.AddComponent<BlockInputScript>();
        }

        return newUI;
    }

    public GameObject ShowModelessUI(string uiprefabname, bool bmutex, UIEffectType effectType)
    {
        return ShowUI(uiprefabname, bmutex, false, effectType);
    }

    public GameObject ShowModalUI(string uiprefabname, bool bmutex, UIEffectType effectType)
    {
        return ShowUI(uiprefabname, bmutex, true, effectType);
    }

    public GameObject ShowUIWithoutUpdateZ(string uiprefabname, UIEffectType effectType)
    {
        return ShowUI(uiprefabname, false, false, effectType, false);
    }

    public void UnshowUI(GameObject uiprefab, UIEffectType effectType)
    {
        // Returns early unless the object is non-null and held by one of the three holders.
        if ((_UIPool.Contains(uiprefab) || _UIPoolNoZValue.Contains(uiprefab) || _currentDisplayMutexUi == uiprefab) && uiprefab != null)
        { }
        else
        {
            return;
        }


        UIEffectType currentEffectType = effectType;
        // Every effect type takes the default branch, so the UI is destroyed at once.
        switch (currentEffectType)
        {
            default:
                OnUnshowUIEffectFinish(uiprefab);
                break;
        }
    }

    public void OnUnshowUIEffectFinish(GameObject currentUnshowUI)
    {
        // Holders are checked in this order; an object held by none of them is left untouched.
        if (_UIPool.Contains(currentUnshowUI))
        {
            _UIPool.Remove(currentUnshowUI);
            GameObject.Destroy(currentUnshowUI);
        }
        else if (_currentDisplayMutexUi == currentUnshowUI)
        {
            GameObject.Destroy(currentUnshowUI);
            _currentDisplayMutexUi = null;
        }
        else if (_UIPoolNoZValue.Contains(currentUnshowUI))
        {
            _UIPoolNoZValue.Remove(currentUnshowUI);
            GameObject.Destroy(currentUnshowUI);
        }
    }

    private GameObject createNewUI(string uiprefabpath, bool updateZValue = true)
    {
        GameObject uiprefab = null;
        uiprefab = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab(uiprefabpath, typeof(GameObject)) as GameObject;

        if (uiprefab == null)
        {
            DebugEx.Error("prefab load failed: {0}", uiprefabpath);
            return null;
        }


        checkCurrentUIRoot();
        GameObject newui = NGUITools.AddChild(_uiRoot, uiprefab, true);
        if (updateZValue)
        {
            //update Z value  
            float zvalue = updateZValueForNewUI();
            // With _InitZValue 0 and 28 pooled UIs stacked down to -2700, the next z would be
            // -2800. The pool is then repacked to 0 through -2700 (or fewer steps once null
            // entries are dropped), and the z is computed again.
            if (zvalue <= _MaxTopUIZvalue)
            {
                RepositionUIPoolGOs();
                zvalue = updateZValueForNewUI();
            }
            newui.transform.localPosition = new Vector3(newui.transform.localPosition.x, newui.transform.localPosition.y, zvalue);
        }

        return newui;
    }

    private void addNewMutexUI(GameObject newmutexui)
    {
        // The replaced mutex UI is destroyed outright, with no effect.
        if (_currentDisplayMutexUi != null)
        {
            GameObject.Destroy(_currentDisplayMutexUi);
        }

        _currentDisplayMutexUi = newmutexui;
    }

    public void SetUIPosition(GameObject aUI, Vector3 newPos)
    {
        // Moves in the parent's local space and keeps the UI's current local z, so its draw order
        // is unchanged.
        aUI.transform.localPosition = new Vector3(newPos.x, newPos.y, aUI.transform.localPosition.z);
    }

    public void SetUIPositionByPosition(GameObject aUI, Vector3 newPos)
    {
        // Same as SetUIPosition but in world space, keeping world z.
        aUI.transform.position = new Vector3(newPos.x, newPos.y, aUI.transform.position.z);
    }

    public float GetCurrentUIZValue()
    {
        return _topMostUIZValue;
    }

    private float updateZValueForNewUI()

    {
        //find the min z value of the shown ui  
        float minzvalue = _InitZValue;

        // Unity's == treats destroyed objects as null, so they are skipped. UIs in the keep-own-z
        // pool are not scanned.
        foreach (GameObject go in _UIPool)
        {
            if (go == null)
                continue;
            if (go.transform.localPosition.z < minzvalue)
            {
                minzvalue = go.transform.localPosition.z;
            }
        }

        if (_currentDisplayMutexUi != null)
        {
            if (_currentDisplayMutexUi.transform.localPosition.z < minzvalue)
            {
                minzvalue = _currentDisplayMutexUi.transform.localPosition.z;
            }
        }

        // For example, with _InitZValue 0 and UIs at -100 and -200, the new UI gets -300.
        _topMostUIZValue = minzvalue - 100;
        return _topMostUIZValue;
    }

    //重新设置一下UIPool的ui的zposition的位置  
    private void RepositionUIPoolGOs()
    {
        // Removes destroyed entries going backwards, so each removal leaves the unvisited indices
        // valid.
        for (int i = _UIPool.Count - 1; i >= 0; i--)
        {
            if (_UIPool[i] == null)
            {
                _UIPool.RemoveAt(i);
            }
        }

        for (int i = 0; i < _UIPool.Count; i++)
        {
            Vector3 oripos = _UIPool[i].transform.localPosition;
            // For example, with _InitZValue 0 and three entries, the results are 0, -100 and -200
            // in list order, which keeps the older UIs behind.
            _UIPool[i].transform.localPosition = new Vector3(oripos.x, oripos.y, _InitZValue - i * 100);
        }
    }

    public static Vector2 GetResolution()
    {
        // Platforms not listed below report 960x640 instead of the screen size.
        Vector2 res = new Vector2(960.0f, 640.0f);

        switch (Application.platform)
        {
            case RuntimePlatform.Android:
                res = new Vector2(Screen.width, Screen.height);
                break;
            case RuntimePlatform.OSXEditor:
            case RuntimePlatform.OSXPlayer:
                res = new Vector2(Screen.width, Screen.height);
                break;
            case RuntimePlatform.WindowsPlayer:
            case RuntimePlatform.WindowsEditor:
                res = new Vector2(Screen.width, Screen.height);
                break;
            case RuntimePlatform.IPhonePlayer:
                res = new Vector2(Screen.width, Screen.height);
                break;
            default:
                break;
        }
        return res;
    }

    public Vector3 transformGameObjectPositoinToUIRoot(GameObject go)
    {
        GameObject tmpgo = go;
        Vector3 tmppos = Vector3.zero;
        checkCurrentUIRoot();
        // Adds up local positions while climbing the parents, ignoring their rotation and scale.
        // go must lie under the root; the root's own offset is excluded.
        while (tmpgo != _uiRoot.gameObject)
        {
            GameObject newtmpgo = tmpgo.transform.parent.gameObject;
            tmppos = tmppos + tmpgo.transform.localPosition;
            tmpgo = newtmpgo;
        }
        return tmppos;
    }

    public Vector3 transformWorldPointToUIRootLocalPoint(Vector3 vpos)
    {
        checkCurrentUIRoot();
        Vector3 uirootscale = _uiRoot.transform.localScale;
        // Divides each axis by the root's scale; a zero scale component gives an infinite or NaN
        // coordinate.
        return new Vector3(vpos.x / uirootscale.x, vpos.y / uirootscale.y, vpos.z / uirootscale.z);
    }
}
