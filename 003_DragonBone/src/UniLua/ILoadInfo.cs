/*
 * Defines a byte source with ReadByte and PeekByte, both returning int rather than byte.
 */
namespace  UniLua
{
    public interface ILoadInfo
    {
        int ReadByte();
        int PeekByte();
    }

}
