/*
 * Reads an unsigned size value of 8 or 4 bytes from a byte array at an offset through
 * BitConverter, in machine byte order, and defines UndumpException, which keeps its reason in Why.
 */
using System;

namespace UniLua
{

    static class PlatformCfgX64
    {
        public const int SizeTypeLength = 8;

        public static UInt64 ToSizeT(byte[] bytes, int pos)
        {
            return BitConverter.ToUInt64(bytes, pos);
        }
    }

    static class PlatformCfgX32
    {
        public const int SizeTypeLength = 4;

        public static UInt32 ToSizeT(byte[] bytes, int pos)
        {
            return BitConverter.ToUInt32(bytes, pos);
        }
    }

    class UndumpException : Exception
    {
        public String Why;
        public UndumpException(String why)
        {
            Why = why;
        }
    }

}
