/*
 * Encrypts and decrypts strings with DES, carrying the ciphertext as a hexadecimal string. Both
 * directions derive the same 8-byte value from the key text and use it as both key and IV, so the
 * same text and key always give the same hex.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace SynoRix.Security.Cryptograhpy
{
    /// <summary>
    /// 加密解密 (DES，密文为十六进制字符串)
    /// </summary>
    public class Encryption
    {
        /// <summary>
        /// 由密钥字符串取8字节的 DES 密钥（不足补0）
        /// </summary>
        private static byte[] RetrieveKey(string Key)
        {
            byte[] bytKey = new byte[8];
            byte[] bytSource = Encoding.UTF8.GetBytes(Key);
            // Up to the first 8 UTF-8 bytes are copied and the rest stay zero. A 3-character ASCII
            // key fills bytes 0 to 2, while a longer key loses everything past the eighth byte.
            Array.Copy(bytSource, bytKey, Math.Min(8, bytSource.Length));
            return bytKey;
        }

        /// <summary>
        /// 加密
        /// </summary>
        /// <param name="SourceText">明文</param>
        /// <param name="Key">密钥</param>
        /// <returns>十六进制密文</returns>
        public static string Encrypt(string SourceText, string Key)
        {
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            des.Key = des.IV = RetrieveKey(Key);
            byte[] bytInput = Encoding.UTF8.GetBytes(SourceText);
            MemoryStream ms = new MemoryStream();
            CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(), CryptoStreamMode.Write);
            cs.Write(bytInput, 0, bytInput.Length);
            // FlushFinalBlock pads and writes the last block, so output is a multiple of 8 bytes:
            // 5 input bytes give 8 bytes, or 16 hex characters.
            cs.FlushFinalBlock();
            StringBuilder sbResult = new StringBuilder();
            foreach (byte b in ms.ToArray())
                sbResult.Append(b.ToString("X2"));
            return sbResult.ToString();
        }

        /// <summary>
        /// 解密；密文或密钥不对时抛出异常
        /// </summary>
        /// <param name="CipherText">十六进制密文</param>
        /// <param name="Key">密钥</param>
        /// <returns>明文</returns>
        public static string Decrypt(string CipherText, string Key)
        {
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            des.Key = des.IV = RetrieveKey(Key);
            // Two hex characters make one byte; integer division drops an odd trailing character,
            // so 17 characters give 8 bytes.
            byte[] bytInput = new byte[CipherText.Length / 2];
            for (int i = 0; i < bytInput.Length; i++)
                bytInput[i] = Convert.ToByte(CipherText.Substring(i * 2, 2), 16);
            MemoryStream ms = new MemoryStream();
            CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(), CryptoStreamMode.Write);
            cs.Write(bytInput, 0, bytInput.Length);
            // Removing the padding here is where a wrong key usually fails, with a
            // CryptographicException.
            cs.FlushFinalBlock();
            return Encoding.UTF8.GetString(ms.ToArray());
        }
    }
}
