// Stand-in for the parts of UniLua that 003_DragonBone/src/UniLua lacks (ILuaState, LuaAPI, NameFuncPair, LuaDebug, LogDelegate, LuaType, ThreadStatus), run by the native Lua 5.4 of KeraLua.
using System;
using System.Collections.Generic;

namespace UniLua
{
    public delegate void LogDelegate(string msg);

    /// <summary>The record a debug hook gets.</summary>
    public class LuaDebug
    {
    }

    public struct NameFuncPair
    {
        public string Name;
        public CSharpFunctionDelegate Func;

        public NameFuncPair(string name, CSharpFunctionDelegate func)
        {
            Name = name;
            Func = func;
        }
    }

    public enum LuaType
    {
        LUA_TNIL,
        LUA_TBOOLEAN,
        LUA_TLIGHTUSERDATA,
        LUA_TNUMBER,
        LUA_TSTRING,
        LUA_TTABLE,
        LUA_TFUNCTION,
        LUA_TUSERDATA,
        LUA_TTHREAD,
    }

    public enum ThreadStatus
    {
        LUA_OK,
        LUA_YIELD,
        LUA_ERRRUN,
        LUA_ERRSYNTAX,
        LUA_ERRMEM,
        LUA_ERRERR,
        LUA_ERRFILE,
    }

    /// <summary>A Lua state: the stack-based calls of the Lua API, by their Lua names.</summary>
    public interface ILuaState
    {
        void L_OpenLibs();
        void L_RequireF(string moduleName, CSharpFunctionDelegate openFunc, bool global);
        ThreadStatus L_DoString(string s);
        void L_NewLib(NameFuncPair[] define);
        int L_CheckInteger(int narg);
        string L_CheckString(int narg);

        int GetTop();
        void SetTop(int idx);
        void Pop(int n);
        LuaType Type(int idx);
        ThreadStatus PCall(int numArgs, int numResults, int errFunc);

        void PushNil();
        void PushBoolean(bool b);
        void PushNumber(double n);
        void PushInteger(int n);
        void PushString(string s);
        void NewTable();

        void GetGlobal(string name);
        void SetGlobal(string name);
        void GetField(int idx, string key);
        void SetTable(int idx);
        bool Next(int idx);

        bool ToBoolean(int idx);
        double ToNumber(int idx);
        string ToString(int idx);
    }

    public static class LuaAPI
    {
        public static ILuaState NewState()
        {
            return new LuaState(new KeraLua.Lua(false));
        }
    }

    class LuaState : ILuaState
    {
        /// <summary>Native code holds these delegates, so they must not be collected.</summary>
        static readonly List<KeraLua.LuaFunction> keep = new List<KeraLua.LuaFunction>();

        readonly KeraLua.Lua lua;

        internal LuaState(KeraLua.Lua lua)
        {
            this.lua = lua;
        }

        /// <summary>
        /// A C# function as Lua calls it. An exception cannot cross the native Lua frames, so it is
        /// logged, as the engine logs a script's exception, and the call returns nothing.
        /// </summary>
        KeraLua.LuaFunction Wrap(CSharpFunctionDelegate f)
        {
            KeraLua.LuaFunction fn = p =>
            {
                ILuaState state = p == lua.Handle ? this : new LuaState(KeraLua.Lua.FromIntPtr(p));
                try
                {
                    return f(state);
                }
                catch (Exception e)
                {
                    UnityEngine.Debug.LogException(e);
                    return 0;
                }
            };
            keep.Add(fn);
            return fn;
        }

        public void L_OpenLibs() { lua.OpenLibs(); }

        public void L_RequireF(string moduleName, CSharpFunctionDelegate openFunc, bool global)
        {
            lua.RequireF(moduleName, Wrap(openFunc), global);
        }

        /// <summary>Runs the chunk; on an error its message is left on the stack.</summary>
        public ThreadStatus L_DoString(string s)
        {
            KeraLua.LuaStatus status = lua.LoadString(s);
            if (status == KeraLua.LuaStatus.OK) status = lua.PCall(0, -1, 0);
            return (ThreadStatus)(int)status;
        }

        public void L_NewLib(NameFuncPair[] define)
        {
            lua.CreateTable(0, define.Length);
            foreach (NameFuncPair pair in define)
            {
                PushCSharpFunction(pair.Func);
                lua.SetField(-2, pair.Name);
            }
        }

        public int L_CheckInteger(int narg)
        {
            // Unlike UniLua, where a failed argument check raises a Lua error that unwinds to the
            // nearest pcall, this exception is caught in Wrap. The script carries on as if the
            // function returned nothing, and no error reaches pcall.
            if (!lua.IsNumber(narg)) throw new ArgumentException("bad argument #" + narg + " (number expected, got " + Type(narg) + ")");
            return (int)(lua.IsInteger(narg) ? lua.ToInteger(narg) : (long)lua.ToNumber(narg));
        }

        public string L_CheckString(int narg)
        {
            if (!lua.IsStringOrNumber(narg)) throw new ArgumentException("bad argument #" + narg + " (string expected, got " + Type(narg) + ")");
            return lua.ToString(narg, false);
        }

        public int GetTop() { return lua.GetTop(); }
        public void SetTop(int idx) { lua.SetTop(idx); }
        public void Pop(int n) { lua.Pop(n); }
        public LuaType Type(int idx) { return (LuaType)(int)lua.Type(idx); }
        public ThreadStatus PCall(int numArgs, int numResults, int errFunc) { return (ThreadStatus)(int)lua.PCall(numArgs, numResults, errFunc); }

        public void PushNil() { lua.PushNil(); }
        public void PushBoolean(bool b) { lua.PushBoolean(b); }
        public void PushNumber(double n) { lua.PushNumber(n); }
        public void PushInteger(int n) { lua.PushInteger(n); }
        public void PushString(string s) { lua.PushString(s); }
        void PushCSharpFunction(CSharpFunctionDelegate f) { lua.PushCFunction(Wrap(f)); }
        public void NewTable() { lua.NewTable(); }

        public void GetGlobal(string name) { lua.GetGlobal(name); }
        public void SetGlobal(string name) { lua.SetGlobal(name); }
        public void GetField(int idx, string key) { lua.GetField(idx, key); }
        public void SetTable(int idx) { lua.SetTable(idx); }
        public bool Next(int idx) { return lua.Next(idx); }

        public bool ToBoolean(int idx) { return lua.ToBoolean(idx); }
        public double ToNumber(int idx) { return lua.ToNumber(idx); }
        public string ToString(int idx) { return lua.ToString(idx, false); }
    }
}
