/*
 * Encrypts and decrypts strings with DESEncrypt. The second argument is derived from the local
 * time, cut to the minute, so an encrypt call and a decrypt call derive the same argument only
 * while DateTime.Now is in the same minute.
 */
using System;

namespace Privodex.Common.Encryption
{
    /// <summary>
    /// 有效期加密类
    /// </summary>
    public class LimitEncrypt
    {
        /// <summary>
        /// 加密-- 加密据此DateTime.now精确到分钟(年月日时分)来生成特征字
        /// </summary>
        public static string EncryptByMinute(string oriStr)
        {
           // The twelve-digit minute stamp is passed through the one-argument Encrypt and its
           // first six characters are dropped. Substring throws if that result is shorter than
           // six.
           string strIV= DESEncrypt.Encrypt(DateTime.Now.ToString("yyyyMMddHHmm")).Substring(6);
           return DESEncrypt.Encrypt(oriStr, strIV);
        }
        /// <summary>
        /// 解密-- 解密据此DateTime.now精确到分钟(年月日时分)来生成特征字
        /// </summary>
        public static string DecryptByMinute(string OriStr)
        {
           string strIV = DESEncrypt.Encrypt(DateTime.Now.ToString("yyyyMMddHHmm")).Substring(6);
           return DESEncrypt.Decrypt(OriStr, strIV);
            
        }
    }
}
