/*
 * Encrypts and decrypts strings with AES-CBC, taking and giving text as UTF-8 and ciphertext as
 * Base64. Each call builds and disposes its own Aes through create, which sizes the key and fits
 * key and IV, so calls share no state.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace JalviTec.Standard.Encrypt.AES
{
    /// <summary>
    /// AES-CBC(PKCS7)加解密，密文为Base64。
    /// The key's UTF-8 bytes are padded with zero bytes (or cut) to the key size, and the IV's to 16 bytes.
    /// </summary>
    public static class AESUtils
    {
        public enum AesKey_Size
        {
            /// <summary>
            /// 16, 24 or 32 bytes by the key's length
            /// </summary>
            Auto,
            Key128,
            Key192,
            Key256
        }

        public static string Encrypt(this string text, string key, string iv, AesKey_Size keySize = AesKey_Size.Auto)
        {
            using (var aes = create(key, iv, keySize))
            {
                var bytes = Encoding.UTF8.GetBytes(text);
                // Padding is PKCS7 by default, so 10 UTF-8 bytes give 16 bytes of ciphertext and
                // 16 bytes give 32.
                return Convert.ToBase64String(aes.EncryptCbc(bytes, aes.IV));
            }
        }

        public static string Descrypt(this string text, string key, string iv, AesKey_Size keySize = AesKey_Size.Auto)
        {
            using (var aes = create(key, iv, keySize))
            {
                // A wrong key or IV usually fails the padding check with CryptographicException.
                var bytes = aes.DecryptCbc(Convert.FromBase64String(text), aes.IV);
                return Encoding.UTF8.GetString(bytes);
            }
        }

        private static Aes create(string key, string iv, AesKey_Size keySize)
        {
            var keyBytes = Encoding.UTF8.GetBytes(key ?? "");
            // Auto picks the smallest size that holds the whole key: 12 bytes give 16, 20 give 24,
            // and 40 give 32 with 8 bytes cut.
            var size = keySize switch
            {
                AesKey_Size.Key128 => 16,
                AesKey_Size.Key192 => 24,
                AesKey_Size.Key256 => 32,
                _ => keyBytes.Length <= 16 ? 16 : keyBytes.Length <= 24 ? 24 : 32
            };
            var aes = Aes.Create();
            aes.Key = fit(keyBytes, size);
            aes.IV = fit(Encoding.UTF8.GetBytes(iv ?? ""), 16);
            return aes;
        }

        private static byte[] fit(byte[] bytes, int size)
        {
            // The array starts zeroed, so 5 bytes copied into 16 leave bytes 5 to 15 as zero.
            var result = new byte[size];
            Array.Copy(bytes, result, Math.Min(bytes.Length, size));
            return result;
        }
    }
}
