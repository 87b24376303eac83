/*
 * Finds NGUI objects: GetNGUIRoot returns the scene's "UI Root (2D)", creating it from a debug
 * prefab when absent, and FindObjByName resolves slash-separated paths recursively.
 */
using UnityEngine;
using System.Text.RegularExpressions;

public static class UIFunc
{
    public static GameObject GetNGUIRoot()
    {
        GameObject NGUIRootGameObj = GameObject.Find("UI Root (2D)");
        if (NGUIRootGameObj == null)
        {
            GameObject prefab = DynamicResourceMG.Ins.WWWLoadAssetbundlePrefab("Debug/Resources/Prefab/UIRoot/DebugRoot") as GameObject;
            NGUIRootGameObj = UnityEngine.Object.Instantiate(prefab) as GameObject;
            // Renamed so later GameObject.Find calls locate this instance instead of creating
            // another.
            NGUIRootGameObj.name = "UI Root (2D)";
        }
        return NGUIRootGameObj;
    }

    /// <summary>
    ///  _Str = "(.*)/(.+)/*";
    ///  _Str = AA/BB/CC, OR AA/BB, OR AA/BB/, OR AA/BB/CC/
    ///  Find=(.*)/(.+)/* 快速方法
    /// </summary>
    public static GameObject FindObjByName(string _Str)
    {
        // (.*) is greedy, so "AA/BB/CC" splits into parent "AA/BB" and name "CC"; the parent
        // recurses the same way until a part without '/' gives no match and reaches
        // GameObject.Find.
        string _Pattern = "(.*)/(.+)/*";
        Regex _Reg = new Regex(_Pattern, RegexOptions.IgnoreCase);
        MatchCollection _Matches = _Reg.Matches(_Str);
        if (_Matches.Count != 1)
        {
            return GameObject.Find(_Str);
        }
        GameObject _ReturnFather = FindObjByName(_Matches[0].Groups[1].Value);
        if (null == _ReturnFather)
        {
            // If the parent path is not found, the last segment is searched for anywhere in the
            // scene.
            return GameObject.Find(_Matches[0].Groups[2].Value);
        }
        Transform _Son = _ReturnFather.transform.FindChild(_Matches[0].Groups[2].Value);
        if (null == _Son)
        {
            return null;
        }
        else
        {
            return _Son.gameObject;
        }
    }
}
