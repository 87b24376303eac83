/*
 * On-screen debug output built on NGUI. ScreenLogUI appends lines to a UITextList and, through
 * OnGUI, draws a capped key/value table each frame; its button toggles OutputMG and clears the
 * table when output is switched off. ScreenLogUIMG holds the single ScreenLogUI, instantiating the
 * DebugInfo prefab under the NGUI root on the first PrintInfo or ShowLog. Its level methods wrap
 * text in an NGUI color tag unless the text already carries one.
 */
using System;
using System.Collections.Generic;
using System.Security.Permissions;
using System.Diagnostics;
using log4net;
using log4net.Appender;
using UnityEngine;
using log4net.Repository.Hierarchy;
using log4net.Config;

public class ScreenLogUI : MonoBehaviour
{
    public UILabel m_OpenLabel;
    public UITextList m_LogList;

    const int c_MaxPrintInfo = 18;
    Dictionary<string, string> m_PrintList = new Dictionary<string, string>();

    public void ShowLog(string _strInfo)
    {
        m_LogList.Add(_strInfo);
    }

    public void PrintInfo(string _StrKey, string _strInfo)
    {
        // The cap triggers once 19 entries exist (Count > 18); the "Exception" entry is then
        // added, giving 20, and every later call is dropped, including updates to keys already
        // shown.
        if (m_PrintList.Count > c_MaxPrintInfo)
        {
            m_PrintList["Exception"] = "Can't Show Item More Than " + c_MaxPrintInfo;
            return;
        }
        // The indexer adds a new key or overwrites an existing one, so repeated keys update a line
        // in place.
        m_PrintList[_StrKey] = _strInfo;
    }
    public void CleanPrintList()
    {
        m_PrintList.Clear();
    }

    void OnGUI()
    {
        foreach (KeyValuePair<string, string> pair in m_PrintList)
        {
            GUILayout.Label(string.Format(" {0} : ", pair.Key) + pair.Value);
        }
    }

    void OnClickOpen()
    {
        if (OutputMG.Ins.ChangeMG())
        {
            m_OpenLabel.text = "Close";
        }
        else 
        {
            m_OpenLabel.text = "Open";
            // Only the key/value table is cleared; lines already in m_LogList stay.
            CleanPrintList();
        }
    }
}

public static class ScreenLogUIMG
{
    public const string c_DebugInfoPath = "Debug/Resources/Prefab/DebugUI/DebugInfo";

    static ScreenLogUI m_ScreenLogUIScript;
    public static string m_UIRootName = "UI Root (2D)";
    static public void Initialize()
    {
        GameObject prefab = Resources.Load(c_DebugInfoPath) as GameObject;
        GameObject obj = NGUITools.AddChild(UIFunc.GetNGUIRoot(), prefab, true);
        obj.transform.localPosition = new Vector3(0.0f, 0.0f, -600.0f);

        m_ScreenLogUIScript = obj.GetComponent<ScreenLogUI>();
    }
    public static void CleanPrintList()
    {
        // Unlike PrintInfo and ShowLog, this does not create the UI, so one of them must have run
        // first.
        m_ScreenLogUIScript.CleanPrintList();
    }
    public static void PrintInfo(string _strKey, string _strFormat, params object[] _Args)
    {
        if (m_ScreenLogUIScript == null)
        {
            Initialize();
        }
        string strConent = string.Format(_strFormat, _Args);
        m_ScreenLogUIScript.PrintInfo(_strKey, strConent);
    }
    public static void ShowLog(string _strFormat, params object[] _Args)
    {
        if (m_ScreenLogUIScript == null)
        {
            Initialize();
        }
        string strConent = string.Format(_strFormat, _Args);
        m_ScreenLogUIScript.ShowLog(strConent);
    }
    static public void Trace(string _strFormat, params object[] _Args)
    {
        if (IsContainColor(_strFormat))
        {
            ShowLog(_strFormat, _Args);
        }
        else
        {
            // NGUI markup: [RRGGBB] starts a color and [-] ends it; each level has its own color,
            // here 4B0082.
            ShowLog("[4B0082]" + _strFormat + "[-]", _Args);
        }
    }
    static public void Debug(string _strFormat, params object[] _Args)
    {
        if (IsContainColor(_strFormat))
        {
            ShowLog(_strFormat, _Args);
        }
        else
        {
            ShowLog("[0000FF]" + _strFormat + "[-]", _Args);
        }
    }
    static public void Info(string _strFormat, params object[] _Args)
    {
        if (IsContainColor(_strFormat))
        {
            ShowLog(_strFormat, _Args);
        }
        else
        {
            ShowLog("[FFFFFF]" + _strFormat + "[-]", _Args);
        }
    }
    static public void Warn(string _strFormat, params object[] _Args)
    {
        if (IsContainColor(_strFormat))
        {
            ShowLog(_strFormat, _Args);
        }
        else
        {
            ShowLog("[FFFF00]" + _strFormat + "[-]", _Args);
        }
    }
    static public void Error(string _strFormat, params object[] _Args)
    {
        if (IsContainColor(_strFormat))
        {
            ShowLog(_strFormat, _Args);
        }
        else
        {
            ShowLog("[FFA500]" + _strFormat + "[-]", _Args);
        }
    }
    static public void Fatal(string _strFormat, params object[] _Args)
    {
        if (IsContainColor(_strFormat))
        {
            ShowLog(_strFormat, _Args);
        }
        else
        {
            ShowLog("[FF0000]" + _strFormat + "[-]", _Args);
        }
    }
    static bool IsContainColor(string _strFormat)
    {
        // True when the first '[' and first ']' are 7 apart, as in a six-digit tag like
        // "[00FF00]", and "[-]" appears anywhere. "[00FF00]ok[-]" passes unchanged; "[x] ok" gives
        // 2 and gets wrapped.
        return _strFormat.Contains("[") && _strFormat.Contains("]") && _strFormat.IndexOf("]") - _strFormat.IndexOf("[") == 7 && _strFormat.Contains("[-]");
    }
}
