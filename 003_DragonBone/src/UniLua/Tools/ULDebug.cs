/*
 * Both log delegates start as a no-op, so messages are dropped until a caller assigns real
 * handlers.
 */
namespace UniLua.Tools
{
    public class ULDebug
    {
        public static LogDelegate Log;
        public static LogDelegate LogError;

        static ULDebug()
        {
            Log = NoAction;
            LogError = NoAction;
        }

        private static void NoAction(string msg)
        {

        }
    }
}
