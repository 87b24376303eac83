/*
 * Distinguishes two closure kinds: LUA is zero, the default, and CSHARP is one.
 */
namespace UniLua
{
    public enum ClosureType {
        LUA,
        CSHARP,
    }
}
