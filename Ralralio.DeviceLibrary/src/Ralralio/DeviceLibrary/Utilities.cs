/*
 * Hashes text by encoding it as UTF-8, running SHA-256 over all its bytes in one final block and
 * returning the digest as Base64; the 32-byte digest always gives 44 characters ending in one '='.
 */
using System;
using System.Text;

namespace Ralralio.DeviceLibrary
{
    public class Utilities
    {
        public static string GetSHA256(string text)
        {
            byte[] data = Encoding.UTF8.GetBytes(text);
            using (System.Security.Cryptography.HashAlgorithm hashAlgorithm = new System.Security.Cryptography.SHA256Managed())
            {
                hashAlgorithm.TransformFinalBlock(data, 0, data.Length);
                return Convert.ToBase64String(hashAlgorithm.Hash);
            }
        }
    }

}
