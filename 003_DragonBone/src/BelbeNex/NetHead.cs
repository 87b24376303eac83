namespace BelbeNex
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The 16-byte packet header. AsynchronNet reads it field by field with BitConverter and writes
    /// it as its memory layout (Marshal.StructureToPtr), so the fields stand in wire order, packed,
    /// little-endian: length, command, error as UInt16, encrypt and compress flags as bytes, then
    /// session and index as UInt32.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct NetHead
    {
        public UInt16 _usLen;       //包体长度
        public UInt16 _usCmd;       //协议号
        public UInt16 _usErno;      //错误号
        public byte _byEnc;         //加密标志
        public byte _byCom;         //压缩标志 1为zlib
        public UInt32 _usSess;      //会话id
        public UInt32 _usIndex;     //包序号
    }
}
