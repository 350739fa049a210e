/*
 * Encrypts and decrypts text with DES. CreateDes hashes the key text with MD5 and uses the first 8
 * bytes as both the DES key and the IV. The UTF-8 plaintext goes through a CryptoStream, and the
 * ciphertext comes back as uppercase hex. Decrypt turns the hex back into bytes and derives the
 * key the same way, so both sides must pass the same key text. The one-argument overloads share a
 * built-in default key.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Privodex.Common.Encryption
{
    /// <summary>
    /// DES加密/解密类，密文为十六进制文本
    /// </summary>
    public class DESEncrypt
    {
        private const string DefaultKey = "Privodex";

        /// <summary>
        /// 使用默认密钥加密
        /// </summary>
        public static string Encrypt(string Text)
        {
            return Encrypt(Text, DefaultKey);
        }
        /// <summary>
        /// 使用指定密钥加密
        /// </summary>
        public static string Encrypt(string Text, string sKey)
        {
            using (DESCryptoServiceProvider des = CreateDes(sKey))
            using (MemoryStream ms = new MemoryStream())
            {
                byte[] inputByteArray = Encoding.UTF8.GetBytes(Text);
                // Disposing the CryptoStream before ms is read flushes the final padded block;
                // reading ms inside this using would lose that block.
                using (CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    cs.Write(inputByteArray, 0, inputByteArray.Length);
                }
                StringBuilder ret = new StringBuilder();
                foreach (byte b in ms.ToArray())
                {
                    // Each byte becomes two uppercase hex digits, so the text is twice the
                    // ciphertext length: byte 0x0A gives "0A".
                    ret.AppendFormat("{0:X2}", b);
                }
                return ret.ToString();
            }
        }
        /// <summary>
        /// 使用默认密钥解密
        /// </summary>
        public static string Decrypt(string Text)
        {
            return Decrypt(Text, DefaultKey);
        }
        /// <summary>
        /// 使用指定密钥解密
        /// </summary>
        public static string Decrypt(string Text, string sKey)
        {
            // Length/2 rounds down, so an odd trailing character is ignored, and a non-hex pair
            // makes Convert.ToByte throw FormatException.
            byte[] inputByteArray = new byte[Text.Length / 2];
            for (int x = 0; x < inputByteArray.Length; x++)
            {
                inputByteArray[x] = Convert.ToByte(Text.Substring(x * 2, 2), 16);
            }
            using (DESCryptoServiceProvider des = CreateDes(sKey))
            using (MemoryStream ms = new MemoryStream())
            {
                using (CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(), CryptoStreamMode.Write))
                {
                    cs.Write(inputByteArray, 0, inputByteArray.Length);
                }
                return Encoding.UTF8.GetString(ms.ToArray());
            }
        }
        /// <summary>
        /// 由密钥文本的MD5取前8字节作为DES的Key与IV
        /// </summary>
        private static DESCryptoServiceProvider CreateDes(string sKey)
        {
            byte[] hash;
            using (MD5 md5 = MD5.Create())
            {
                hash = md5.ComputeHash(Encoding.UTF8.GetBytes(sKey));
            }
            byte[] key = new byte[8];
            Array.Copy(hash, key, 8);
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            des.Key = key;
            des.IV = key;
            return des;
        }
    }
}
