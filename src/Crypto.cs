using System;
using System.Security.Cryptography;
using System.Text;

/// <summary>
/// The cipher of the service requests: AES with a 32-character key, whose first 16 characters are
/// also the IV, and Base64 text out.
/// </summary>
public static class Crypto
{
    public static string Key = "Qv7rT2mX9pL4sW8zN3bK6yH1cJ5dF0gA";

    public static string SQLAesKey = "Ld4Wq8Zt1Rm6Xp3Nv9Bs2Hk7Fy5Cj0Ge";

    public static string Encrypt(string text, string key)
    {
        using (Aes aes = Aes.Create())
        using (ICryptoTransform encryptor = aes.CreateEncryptor(Encoding.UTF8.GetBytes(key), Encoding.UTF8.GetBytes(key.Substring(0, 16))))
        {
            byte[] plain = Encoding.UTF8.GetBytes(text);
            return Convert.ToBase64String(encryptor.TransformFinalBlock(plain, 0, plain.Length));
        }
    }

    public static string EncodeStr(string text, string key)
    {
        return Encrypt(text, key);
    }
}
