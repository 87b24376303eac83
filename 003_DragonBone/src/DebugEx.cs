/*
 * Static logging facade that sends each message both to the log4net file log via FileLogMG and to
 * the Unity console. Every public level method calls Initialize first, which uses the shared
 * s_bInit flag so FileLogMG.Initialize runs only on the first log call. Warn maps to
 * Debug.LogWarning, and Error and Fatal to Debug.LogError. Release forwards to FileLogMG to shut
 * the file log down.
 */
using UnityEngine;
using System;

public static class DebugEx
{
    /// <summary>
    /// Guards Initialize; nothing here sets it back to false, so it stays true for the rest of the
    /// process.
    /// </summary>
    static bool s_bInit = false;
    static void Initialize()
    {
        if (s_bInit)
            return;

        s_bInit = true;
        FileLogMG.Initialize();
    }

    public static void Release()
    {
        FileLogMG.Release();
    }

    public static void ColorInfo(string _strColor, string _strFormat, params object[] _Args)
    {
        Initialize();
        FileLogMG.Info(_strFormat, _Args);
        UnityEngine.Debug.Log((string.Format(_strFormat, _Args)).ToString());
    }

    public static void Trace(string _strFormat, params object[] _Args)
    {
        Initialize();
        FileLogMG.Trace(_strFormat, _Args);
        UnityEngine.Debug.Log(string.Format(_strFormat, _Args));
    }

    /// <summary>
    /// Private; DDebug and PDebug are the public routes into it.
    /// </summary>
    static void Debug(string _strFormat, params object[] _Args)
    {
        Initialize();
        FileLogMG.Debug(_strFormat, _Args);
        UnityEngine.Debug.Log(string.Format(_strFormat, _Args));
    }

    public static void Info(string _strFormat, params object[] _Args)
    {
        Initialize();
        FileLogMG.Info(_strFormat, _Args);
        UnityEngine.Debug.Log((string.Format(_strFormat, _Args)).ToString());
    }

    public static void Warn(string _strFormat, params object[] _Args)
    {
        Initialize();
        FileLogMG.Warn(_strFormat, _Args);
        UnityEngine.Debug.LogWarning(string.Format(_strFormat, _Args));
    }

    /// <summary>
    /// The string.Format call for the Unity console treats the first argument as a composite
    /// format, so a message containing a literal '{' or '}' throws FormatException even with no
    /// arguments; the config tables pass concatenated text here.
    /// </summary>
    public static void Error(string _strFormat, params object[] _Args)
    {
        Initialize();
        FileLogMG.Error(_strFormat, _Args);
        UnityEngine.Debug.LogError(string.Format(_strFormat, _Args));
    }

    public static void Fatal(string _strFormat, params object[] _Args)
    {
        Initialize();
        FileLogMG.Fatal(_strFormat, _Args);
        UnityEngine.Debug.LogError(string.Format(_strFormat, _Args));
    }

    public static void PrintInfo(string _strKey, string _strFormat, params object[] _Args)
    {
        Initialize();
    }
    public static void CleanPrintList()
    {
    }

    /// <summary>
    /// Maps a color name, case-insensitively, to its six-digit hex RGB, e.g. "gold" becomes
    /// "FFD700"; an unknown name comes back upper-cased, so "teal" returns "TEAL".
    /// </summary>
    static string TransformColor(string _strColor)
    {
        _strColor = _strColor.ToUpper();
        if (_strColor == "RED")
            return "FF0000";
        if (_strColor == "BLACK")
            return "000000";
        if (_strColor == "YELLOW")
            return "FFFF00";
        if (_strColor == "GOLD")
            return "FFD700";
        if (_strColor == "PINK")
            return "FFC0CB";
        if (_strColor == "ORANGE")
            return "FFA500";
        if (_strColor == "BLACK")
            return "000000";
        if (_strColor == "GREEN")
            return "00FF00";
        if (_strColor == "BLUE")
            return "0000FF";
        if (_strColor == "BLACK")
            return "000000";
        if (_strColor == "SILVER")
            return "C0C0C0";
        if (_strColor == "SNOW")
            return "FFFAFA";
        if (_strColor == "WHITE")
            return "FFFFFF";
        return _strColor;
    }

    public static void DDebug(string _strFormat, params object[] _Args)
    {
        Debug(_strFormat, _Args);
    }
    public static void HDebug(string _strFormat, params object[] _Args)
    {
    }
    public static void KDebug(string _strFormat, params object[] _Args)
    {
    }
    public static void YDebug(string _strFormat, params object[] _Args)
    {
    }
    public static void PDebug(string _strFormat, params object[] _Args)
    {
        Debug(_strFormat, _Args);
    }
}
