// Stand-in for the in-house EncryptDecrypt library (EncDec): AES with a key derived from the
// key text; the random IV and the cipher text come back together as base64. "" stays "".
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace EncryptDecrypt
{
    public static class EncDec
    {
        private static readonly byte[] s_Salt = Encoding.UTF8.GetBytes("EncryptDecrypt.EncDec");

        public static string Encrypt(string text, string key)
        {
            if (string.IsNullOrEmpty(text))
                return "";
            using (Aes aes = CreateAes(key))
            using (MemoryStream ms = new MemoryStream())
            {
                ms.Write(aes.IV, 0, aes.IV.Length);
                using (CryptoStream cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    byte[] plain = Encoding.UTF8.GetBytes(text);
                    cs.Write(plain, 0, plain.Length);
                }
                return Convert.ToBase64String(ms.ToArray());
            }
        }

        public static string Decrypt(string text, string key)
        {
            if (string.IsNullOrEmpty(text))
                return "";
            byte[] data = Convert.FromBase64String(text);
            using (Aes aes = CreateAes(key))
            {
                byte[] iv = new byte[aes.BlockSize / 8];
                Array.Copy(data, iv, iv.Length);
                aes.IV = iv;
                using (ICryptoTransform dec = aes.CreateDecryptor())
                {
                    byte[] plain = dec.TransformFinalBlock(data, iv.Length, data.Length - iv.Length);
                    return Encoding.UTF8.GetString(plain);
                }
            }
        }

        private static Aes CreateAes(string key)
        {
            Aes aes = Aes.Create();
            using (Rfc2898DeriveBytes kdf = new Rfc2898DeriveBytes(key ?? "", s_Salt, 1000))
            {
                aes.Key = kdf.GetBytes(32);
            }
            return aes;
        }
    }
}
