/*
 * Fixed limits: MAX_INT is int.MaxValue - 2 = 2147483645, and MAXUPVAL 0xff is 255.
 */
namespace UniLua
{
    public static class LuaLimits
    {
        public const int MAX_INT  = int.MaxValue - 2; /* maximum value of an int */
        public const int MAXUPVAL = 0xff;

        public const int LUAI_MAXCCALLS = 200;
        public const int MAXSTACK = 250;
    }
}
