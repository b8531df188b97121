/*
 * Converts text to Base64 AES ciphertext and back using a key and IV that never change, so only
 * the same values can reverse the output.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace elmeTia.Utilities.Security
{
    public static class Cl_DataEncryption
    {
        private static readonly byte[] vrcKey = Encoding.ASCII.GetBytes("elmeTia-Klucz-Szyfrowania-Danych");
        private static readonly byte[] vrcVector = Encoding.ASCII.GetBytes("elmeTia-Wektor16");

        public static string EncryptText(string vrpText) => Convert.ToBase64String(Transform(Encoding.UTF8.GetBytes(vrpText), a => a.CreateEncryptor()));

        public static string DecryptText(string vrpText) => Encoding.UTF8.GetString(Transform(Convert.FromBase64String(vrpText), a => a.CreateDecryptor()));

        /// <summary>
        /// Aes defaults to CBC with PKCS7 padding, so one TransformFinalBlock handles the whole
        /// input. The key must be 16, 24 or 32 bytes and the IV 16 bytes, or the setters throw.
        /// </summary>
        private static byte[] Transform(byte[] vrpData, Func<Aes, ICryptoTransform> vrpCreate)
        {
            using (var vrlAes = Aes.Create())
            {
                vrlAes.Key = vrcKey;
                vrlAes.IV = vrcVector;
                using (var vrlTransform = vrpCreate(vrlAes))
                    return vrlTransform.TransformFinalBlock(vrpData, 0, vrpData.Length);
            }
        }
    }
}
