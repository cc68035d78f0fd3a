/*
 * Turns text into Base64 DES ciphertext and back again; the same fixed bytes serve as both key and
 * IV, so equal plaintexts always give equal ciphertexts.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace TORBENOR.FB.Model
{
    /// <summary>
    /// 口令等文字的加密与解密：同一明文总得到同一密文，密文可解回明文
    /// </summary>
    public class PasswordCipher
    {
        /// <summary>
        /// Must stay eight bytes, the key and IV size DES requires; changing it stops earlier
        /// ciphertexts from decrypting.
        /// </summary>
        private static readonly byte[] CipherBytes = Encoding.ASCII.GetBytes("ObnoTix8");

        public string Encrypto(string value)
        {
            if (string.IsNullOrEmpty(value)) return "";
            using (var des = DES.Create())
            using (var ms = new MemoryStream())
            {
                // The CryptoStream must be disposed before ms.ToArray(), because disposal writes
                // the final padded block and without it the output is cut short.
                using (var cs = new CryptoStream(ms, des.CreateEncryptor(CipherBytes, CipherBytes), CryptoStreamMode.Write))
                {
                    byte[] data = Encoding.UTF8.GetBytes(value);
                    cs.Write(data, 0, data.Length);
                }
                return Convert.ToBase64String(ms.ToArray());
            }
        }

        /// <summary>
        /// 空串或无法解密的文字返回空串
        /// </summary>
        public string Decrypto(string value)
        {
            if (string.IsNullOrEmpty(value)) return "";
            try
            {
                using (var des = DES.Create())
                using (var ms = new MemoryStream())
                {
                    // A wrong key or damaged data fails on padding when this stream is disposed,
                    // raising the CryptographicException caught below.
                    using (var cs = new CryptoStream(ms, des.CreateDecryptor(CipherBytes, CipherBytes), CryptoStreamMode.Write))
                    {
                        byte[] data = Convert.FromBase64String(value);
                        cs.Write(data, 0, data.Length);
                    }
                    return Encoding.UTF8.GetString(ms.ToArray());
                }
            }
            catch (FormatException) { return ""; }
            catch (CryptographicException) { return ""; }
        }
    }
}
