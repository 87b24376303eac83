/*
 * While present, replaces the global UICamera press hook with one that logs the pressed object's
 * hierarchy path, e.g. /UIRoot/Panel/Button, and stores it in Path; OnDestroy clears the hook.
 */
using System;
using UnityEngine;

public class MeasureUI : MonoBehaviour
{
    public String Path;

    private void Start()
    {
        UICamera.OnPress = new PressFunc(OnPress);
    }

    private void OnDestroy()
    {
        UICamera.OnPress = null;
    }

    private void OnPress()
    {
        UICamera.MouseOrTouch mouseOrTouch = UICamera.currentTouch;
        DebugEx.DDebug(Path = FindParent(mouseOrTouch.current.transform), new object[0]);
    }

    private String FindParent(Transform _Trans)
    {
        if (null == _Trans)
        {
            return String.Empty;
        }
        return FindParent(_Trans.parent) + "/" + _Trans.name;
    }
}
