/*
 * Enumerates three comparison kinds, LUA_OPEQ, LUA_OPLT and LUA_OPLE, valued zero through two.
 */
namespace UniLua
{
    public enum LuaEq
    {
        LUA_OPEQ,
        LUA_OPLT,
        LUA_OPLE
    }
}
