/*
 * Static protobuf helpers around one shared SerializeInterface. Objects are written to a stream, a
 * byte array or a Base64 string, and read back from a stream or byte array as the requested type
 * T.
 */
using System;
using System.IO;
using ProtoBuf;
using ProtoBuf.Meta;

namespace ProtoBuf
{
    public static class SerializerFunc
    {
        static private SerializeInterface s_Serializer = new SerializeInterface();

        static public T Deserialize<T>(Stream _Source)
        {
            // The target type is passed as typeof(T) and the result is cast back, so T must match
            // the type that was serialized.
            return (T)(object)s_Serializer.Deserialize(_Source, null, typeof(T));
        }

        static public T Deserialize<T>(this byte[] _bySource)
        {
            // A null array makes the MemoryStream constructor throw ArgumentNullException.
            MemoryStream mStream = new MemoryStream(_bySource);
            mStream.Seek(0, SeekOrigin.Begin);
            T tRet = Deserialize<T>(mStream);
            mStream.Close();

            return tRet;
        }

        static public void Serialize<T>(Stream _refDestination, T _Instance)
        {
            try
            {
                // Exceptions are logged and swallowed, so callers receive whatever bytes were
                // written before the failure, possibly none.
                s_Serializer.Serialize(_refDestination, _Instance);
            }
            catch (Exception e)
            {
                DebugEx.Fatal("Serializer throw Exception " + e.Message);
            }
        }

        static public void Serialize<T>(ref byte[] _refDestination, T _Instance)
        {
            MemoryStream mStream = new MemoryStream();
            Serialize(mStream, _Instance);

            _refDestination = mStream.ToArray();
            mStream.Close();
        }

        /// <summary>
        /// The serialized bytes are returned as a Base64 string.
        /// </summary>
        static public void Serialize<T>(ref string _refDestination, T _Instance)
        {
            MemoryStream mStream = new MemoryStream();
            Serialize(mStream, _Instance);
            _refDestination = Convert.ToBase64String(mStream.ToArray());
            mStream.Close();
        }
    }
}
