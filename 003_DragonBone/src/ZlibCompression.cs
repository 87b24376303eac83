using System.IO;
using ComponentAce.Compression.Libs.zlib;

/// <summary>
/// zlib streams (RFC 1950) through ZOutputStream, as the network and texture code use it: built
/// with a level it deflates what is written to it, built without one it inflates. Used for the
/// databases (DataBaseMG) and the downloaded resource bundles (DynamicResourceMG).
/// </summary>
public class ZlibCompression
{
    public static byte[] CompressByteArray(byte[] data)
    {
        MemoryStream resultStream = new MemoryStream();
        ZOutputStream outZStream = new ZOutputStream(resultStream, zlibConst.Z_DEFAULT_COMPRESSION);
        outZStream.Write(data, 0, data.Length);
        outZStream.finish();
        byte[] result = resultStream.ToArray();
        outZStream.Close();
        return result;
    }

    public static byte[] DecompressByteArray(byte[] data)
    {
        MemoryStream resultStream = new MemoryStream();
        ZOutputStream outZStream = new ZOutputStream(resultStream);
        outZStream.Write(data, 0, data.Length);
        outZStream.finish();
        byte[] result = resultStream.ToArray();
        outZStream.Close();
        return result;
    }

    /// <summary>
    /// Inflates the downloaded bytes into the file, replacing it; its folder must exist.
    /// </summary>
    public static void DecompressFromMemoryToFile(byte[] data, string fileName)
    {
        FileStream fileStream = new FileStream(fileName, FileMode.Create, FileAccess.Write);
        ZOutputStream outZStream = new ZOutputStream(fileStream);
        try
        {
            outZStream.Write(data, 0, data.Length);
            outZStream.finish();
        }
        finally
        {
            outZStream.Close();
            fileStream.Close();
        }
    }
}
