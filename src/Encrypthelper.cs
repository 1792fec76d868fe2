/*
 * Encrypts a string with AES, using a key and IV taken from SHA-256 hashes of the names of two
 * enum members, and returns Base64; since key and IV are fixed, equal inputs give equal outputs.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Lanvotia
{
    /// <summary>
    /// 字符串加密：同一个明文总是得到同一个Base64密文
    /// </summary>
    class Encrypthelper
    {
        public string EncryptString(string text)
        {
            using (SHA256 sha = SHA256.Create())
            using (Aes aes = Aes.Create())
            {
                aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(EncryptionKeyEnum.KeyA.ToString()));
                aes.IV = new byte[16];
                // The IV takes the first 16 of the 32 hash bytes, which is the AES block size.
                Array.Copy(sha.ComputeHash(Encoding.UTF8.GetBytes(EncryptionKeyEnum.KeyB.ToString())), aes.IV, 16);
                using (ICryptoTransform enc = aes.CreateEncryptor())
                {
                    byte[] plain = Encoding.UTF8.GetBytes(text);
                    return Convert.ToBase64String(enc.TransformFinalBlock(plain, 0, plain.Length));
                }
            }
        }
    }
}
