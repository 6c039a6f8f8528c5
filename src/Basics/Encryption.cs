/*
 * Encrypts a string with DES for text-safe output: the key's first 8 characters, as UTF-8 bytes,
 * serve as both key and IV, and the padded cipher bytes come back as Base64.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Brisalin.IBOSS.PRD.Basics.Library
{
    /// <summary>
    /// 加密
    /// </summary>
    public static class Encryption
    {
        /// <summary>
        /// DES加密（CBC、PKCS7），密钥与向量都取p_encryptKey前8个字符的UTF-8字节，返回Base64密文。
        /// A key shorter than 8 characters throws to the caller.
        /// </summary>
        /// <param name="p_encryptString">待加密的字符串</param>
        /// <param name="p_encryptKey">加密密钥</param>
        /// <returns>加密后的Base64字符串</returns>
        public static string EncryptDES(string p_encryptString, string p_encryptKey)
        {
            byte[] v_key = Encoding.UTF8.GetBytes(p_encryptKey.Substring(0, 8));
            byte[] v_input = Encoding.UTF8.GetBytes(p_encryptString);

            using (DESCryptoServiceProvider v_des = new DESCryptoServiceProvider())
            using (MemoryStream v_ms = new MemoryStream())
            {
                using (CryptoStream v_cs = new CryptoStream(v_ms, v_des.CreateEncryptor(v_key, v_key), CryptoStreamMode.Write))
                {
                    v_cs.Write(v_input, 0, v_input.Length);
                    // FlushFinalBlock writes the last PKCS7-padded block; without it the final
                    // bytes would never reach v_ms. For example, the 12-byte input "X_abcdefgh12"
                    // pads to 16 bytes and so gives 24 Base64 characters.
                    v_cs.FlushFinalBlock();
                }
                // ToArray is read after the CryptoStream has closed v_ms, which a MemoryStream
                // still allows.
                return Convert.ToBase64String(v_ms.ToArray());
            }
        }
    }
}
