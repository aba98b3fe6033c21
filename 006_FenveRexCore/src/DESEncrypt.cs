/*
 * Encrypts and decrypts strings with DES, deriving both key and IV from a passphrase: the first 8
 * hex characters of its uppercase MD5 are used as 8 ASCII bytes. Plaintext is UTF-8, and
 * ciphertext is uppercase hex with two characters per byte. Decrypt therefore reads back only what
 * Encrypt wrote with the same passphrase.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace FenveRex.Core.DEncrypt
{
    /// <summary>
    /// DES 加解密：密钥与向量取 key 的 MD5 十六进制前 8 位，密文为大写十六进制
    /// </summary>
    public class DESEncrypt
    {
        private static byte[] KeyBytes(string key)
        {
            using (MD5 md5 = MD5.Create())
            {
                string hex = BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(key ?? ""))).Replace("-", "");
                // DES needs exactly 8 bytes; the same bytes serve as IV in both methods.
                return Encoding.ASCII.GetBytes(hex.Substring(0, 8));
            }
        }

        public static string Encrypt(string text, string key)
        {
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            {
                byte[] k = KeyBytes(key);
                byte[] input = Encoding.UTF8.GetBytes(text ?? "");
                // Default CBC mode with PKCS7 padding rounds the length up to the next multiple of
                // 8 and adds a full block when it is already a multiple; e.g. 5 bytes give 8
                // bytes, i.e. 16 hex characters.
                byte[] output = des.CreateEncryptor(k, k).TransformFinalBlock(input, 0, input.Length);
                StringBuilder sb = new StringBuilder();
                foreach (byte b in output) sb.Append(b.ToString("X2"));
                return sb.ToString();
            }
        }

        public static string Decrypt(string text, string key)
        {
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            {
                byte[] k = KeyBytes(key);
                // An odd-length text ignores its last character, and null text throws; a wrong
                // passphrase usually fails the padding check with a CryptographicException.
                byte[] input = new byte[text.Length / 2];
                for (int i = 0; i < input.Length; i++) input[i] = Convert.ToByte(text.Substring(i * 2, 2), 16);
                byte[] output = des.CreateDecryptor(k, k).TransformFinalBlock(input, 0, input.Length);
                return Encoding.UTF8.GetString(output);
            }
        }
    }
}
