using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;

/// <summary>
/// DES (CBC, PKCS7 padding) over the config and user databases (DataBaseMG) and over the values of
/// the saved login file (LoginDataMG). The key string gives the 8 key bytes as UTF-8 and the same
/// bytes serve as IV. Strings are encrypted from UTF-8 and written as Base64. A decrypt that fails
/// (wrong key, damaged data) gives null for bytes and an empty string for strings.
/// </summary>
public class EnDecryption
{
    /// <summary>
    /// The key of this project's data files: 8 ASCII characters.
    /// </summary>
    public static string EncryptKey = "GameData";

    public static byte[] EncryptDESByte(byte[] data, string key)
    {
        using (DES des = CreateDES(key))
        {
            return Transform(data, des.CreateEncryptor());
        }
    }

    public static byte[] DecryptDESByte(byte[] data, string key)
    {
        try
        {
            using (DES des = CreateDES(key))
            {
                return Transform(data, des.CreateDecryptor());
            }
        }
        catch (CryptographicException e)
        {
            DebugEx.Error("DES decrypt failed: " + e.Message);
            return null;
        }
    }

    public static string EncryptDESString(string text, string key)
    {
        return Convert.ToBase64String(EncryptDESByte(Encoding.UTF8.GetBytes(text), key));
    }

    public static string DecryptDESString(string text, string key)
    {
        byte[] data = null;
        try
        {
            data = DecryptDESByte(Convert.FromBase64String(text), key);
        }
        catch (FormatException e)
        {
            DebugEx.Error("DES decrypt failed: " + e.Message);
        }
        return data == null ? string.Empty : Encoding.UTF8.GetString(data);
    }

    private static DES CreateDES(string key)
    {
        byte[] keyBytes = Encoding.UTF8.GetBytes(key);
        DES des = DES.Create();
        des.Mode = CipherMode.CBC;
        des.Padding = PaddingMode.PKCS7;
        des.Key = keyBytes;
        des.IV = keyBytes;
        return des;
    }

    private static byte[] Transform(byte[] data, ICryptoTransform transform)
    {
        using (MemoryStream ms = new MemoryStream())
        {
            using (CryptoStream cs = new CryptoStream(ms, transform, CryptoStreamMode.Write))
            {
                cs.Write(data, 0, data.Length);
                cs.FlushFinalBlock();
            }
            return ms.ToArray();
        }
    }
}
