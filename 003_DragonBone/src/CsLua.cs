using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using UniLua;

/// <summary>
/// The one Lua VM of the game: loads the skill/AI scripts named in the Lua table and calls their
/// functions by "LuaFile_LuaFunc" (e.g. "SpecialSkill/SpKillAtOnce_isListened").
/// </summary>
public static class CsLua
{
    private const int LUA_MULTRET = -1;

    /// <summary>
    /// Global Lua table that holds every loaded script function under "LuaFile_FunctionName".
    /// </summary>
    private const string c_FunTable = "CsLuaFun";

    /// <summary>
    /// Runs one script (source in __CsLuaSrc, file in __CsLuaName) in its own environment, which
    /// reads through to _G, and files its functions into CsLuaFun as name .. "_" .. function.
    /// </summary>
    private const string c_ScriptLoader =
        "local name, src = __CsLuaName, __CsLuaSrc\n" +
        "__CsLuaName, __CsLuaSrc = nil, nil\n" +
        "local env = setmetatable({}, { __index = _G })\n" +
        "local chunk, err = load(src, '@' .. name, 't', env)\n" +
        "if not chunk then error(err, 0) end\n" +
        "chunk()\n" +
        c_FunTable + " = " + c_FunTable + " or {}\n" +
        "for k, v in pairs(env) do\n" +
        "  if type(v) == 'function' then " + c_FunTable + "[name .. '_' .. k] = v end\n" +
        "end\n";

    private const string c_ScriptPath = "Lua/";

    private static ILuaState s_Lua = null;

    /// <summary>
    /// Function names the loaded scripts define, to script file.
    /// </summary>
    public static Dictionary<string, string> FunNameDict = new Dictionary<string, string>();

    /// <summary>
    /// 初始化lua虚拟机: standard libraries plus the skill interface (require "SkillInterfaceForLua.cs").
    /// </summary>
    public static void InitLuaVM()
    {
        s_Lua = LuaAPI.NewState();
        s_Lua.L_OpenLibs();
        s_Lua.L_RequireF(SkillInterfaceForLua.LIB_NAME, SkillInterfaceForLua.OpenLib, false);
        s_Lua.Pop(1);
        FunNameDict.Clear();
    }

    /// <summary>
    /// 预加载lua脚本: every script file the Lua table names, once. A script that is missing or
    /// fails is logged and skipped, so its functions stay uncallable.
    /// </summary>
    public static void PreloadLuaScript()
    {
        if (s_Lua == null)
        {
            DebugEx.Error("PreloadLuaScript before InitLuaVM");
            return;
        }
        HashSet<string> files = new HashSet<string>();
        foreach (KeyValuePair<int, LuaConfig> pair in Singleton<ConfigMG>.Ins.m_LuaTable.GetConfig())
        {
            string file = pair.Value.LuaFile;
            if (string.IsNullOrEmpty(file) || !files.Add(file) || FunNameDict.ContainsValue(file))
                continue;
            UnityEngine.TextAsset script = Singleton<InputOutputMG>.Ins.LoadTextAsset(c_ScriptPath + file);
            if (script == null)
            {
                DebugEx.Error("Lua script not found: " + file);
                continue;
            }
            LoadScript(file, script.text);
        }
    }

    private static void LoadScript(string file, string source)
    {
        int top = s_Lua.GetTop();
        s_Lua.PushString(file);
        s_Lua.SetGlobal("__CsLuaName");
        s_Lua.PushString(source);
        s_Lua.SetGlobal("__CsLuaSrc");
        if (s_Lua.L_DoString(c_ScriptLoader) != ThreadStatus.LUA_OK)
        {
            DebugEx.Error("Lua script " + file + " failed: " + s_Lua.ToString(-1));
        }
        s_Lua.SetTop(top);

        // Names now in CsLuaFun that are not yet known belong to this file.
        s_Lua.GetGlobal(c_FunTable);
        if (s_Lua.Type(-1) == LuaType.LUA_TTABLE)
        {
            s_Lua.PushNil();
            while (s_Lua.Next(-2))
            {
                string name = s_Lua.ToString(-2);
                if (!FunNameDict.ContainsKey(name))
                    FunNameDict.Add(name, file);
                s_Lua.Pop(1);
            }
        }
        s_Lua.SetTop(top);
    }

    /// <summary>
    /// Calls the script function funName (a loaded "LuaFile_Func", else a global of that name)
    /// with args and returns all its results. When there is no such function or it raises an
    /// error, succeeded is false and the result is null.
    /// </summary>
    public static object[] CallLuaFun(string funName, out bool succeeded, params object[] args)
    {
        succeeded = false;
        if (s_Lua == null)
        {
            return null;
        }
        int top = s_Lua.GetTop();
        // Stack from top + 1: the CsLuaFun table (or nil), then the function.
        s_Lua.GetGlobal(c_FunTable);
        if (s_Lua.Type(-1) == LuaType.LUA_TTABLE)
        {
            s_Lua.GetField(-1, funName);
        }
        else
        {
            s_Lua.PushNil();
        }
        if (s_Lua.Type(-1) != LuaType.LUA_TFUNCTION)
        {
            s_Lua.Pop(1);
            s_Lua.GetGlobal(funName);
            if (s_Lua.Type(-1) != LuaType.LUA_TFUNCTION)
            {
                s_Lua.SetTop(top);
                DebugEx.Warn("Lua function not found: " + funName);
                return null;
            }
        }
        int resultBase = top + 1;

        int argCount = (args != null) ? args.Length : 0;
        for (int i = 0; i < argCount; i++)
        {
            InterfaceForLua.PushRawValue(args[i], s_Lua);
        }
        if (s_Lua.PCall(argCount, LUA_MULTRET, 0) != ThreadStatus.LUA_OK)
        {
            DebugEx.Error("Lua function " + funName + " failed: " + s_Lua.ToString(-1));
            s_Lua.SetTop(top);
            return null;
        }

        int count = s_Lua.GetTop() - resultBase;
        object[] results = new object[count];
        for (int i = 0; i < count; i++)
        {
            results[i] = ToRawValue(resultBase + 1 + i);
        }
        s_Lua.SetTop(top);
        succeeded = true;
        return results;
    }

    /// <summary>
    /// The arguments Lua passed to the C# function now running, first one first, taken off the
    /// stack (tables come as HybridDictionary, numbers as double).
    /// </summary>
    public static object[] PopLuaData()
    {
        int count = s_Lua.GetTop();
        object[] data = new object[count];
        for (int i = 0; i < count; i++)
        {
            data[i] = ToRawValue(i + 1);
        }
        s_Lua.Pop(count);
        return data;
    }

    /// <summary>
    /// The Lua value at stack slot index as C#: nil null, boolean bool, number double, string
    /// string, table HybridDictionary (whole-number keys as int); anything else null.
    /// </summary>
    private static object ToRawValue(int index)
    {
        switch (s_Lua.Type(index))
        {
            case LuaType.LUA_TBOOLEAN:
                return s_Lua.ToBoolean(index);
            case LuaType.LUA_TNUMBER:
                return s_Lua.ToNumber(index);
            case LuaType.LUA_TSTRING:
                return s_Lua.ToString(index);
            case LuaType.LUA_TTABLE:
                HybridDictionary table = new HybridDictionary();
                s_Lua.PushNil();
                while (s_Lua.Next(index))
                {
                    int top = s_Lua.GetTop();
                    object key = ToRawValue(top - 1);
                    if (key is double && (double)key == Math.Floor((double)key))
                    {
                        key = (int)(double)key;
                    }
                    if (key != null)
                    {
                        table[key] = ToRawValue(top);
                    }
                    s_Lua.Pop(1);
                }
                return table;
        }
        return null;
    }
}
