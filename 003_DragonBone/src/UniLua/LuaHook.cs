/*
 * Declares the hook delegate type, which receives an ILuaState and a LuaDebug record.
 */
namespace UniLua {
    public delegate void LuaHookDelegate(ILuaState lua, LuaDebug ar);
}
