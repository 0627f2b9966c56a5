/*
 * Encrypts byte arrays with AES under a key derived from text by PBKDF2 (Rfc2898DeriveBytes, 10000
 * iterations, 32-byte key). Encrypt writes a random 16-byte salt, then the 16-byte IV, then the
 * ciphertext. Decrypt reads that same layout back, so both methods depend on SaltLength, IvLength
 * and CreateAes staying in step.
 */
using System.Linq;
using System.Security.Cryptography;

namespace ProofOfLife.Classes
{
    public static class Crypto
    {
        private const int SaltLength = 16;
        private const int IvLength = 16;

        // AES with a key derived from the key text; the salt and IV that Decrypt needs go before the data.
        public static byte[] Encrypt(byte[] data, string key)
        {
            // A fresh salt on every call means encrypting the same data with the same key text
            // twice gives different output.
            var salt = new byte[SaltLength];
            using (var random = RandomNumberGenerator.Create())
                random.GetBytes(salt);
            // aes.IV here is the random IV that Aes.Create generates. Output for n input bytes is
            // 32 header bytes plus n rounded up to the next multiple of 16 under the default PKCS7
            // padding, e.g. 10 bytes give 32 + 16 = 48.
            using (var aes = CreateAes(key, salt))
            using (var encryptor = aes.CreateEncryptor())
                return salt.Concat(aes.IV).Concat(encryptor.TransformFinalBlock(data, 0, data.Length)).ToArray();
        }

        public static byte[] Decrypt(byte[] data, string key)
        {
            using (var aes = CreateAes(key, data.Take(SaltLength).ToArray()))
            {
                // Bytes 0–15 are the salt and 16–31 the IV, so input shorter than 32 bytes leaves
                // a negative ciphertext length and TransformFinalBlock throws.
                aes.IV = data.Skip(SaltLength).Take(IvLength).ToArray();
                using (var decryptor = aes.CreateDecryptor())
                    return decryptor.TransformFinalBlock(data, SaltLength + IvLength, data.Length - SaltLength - IvLength);
            }
        }

        private static Aes CreateAes(string key, byte[] salt)
        {
            var aes = Aes.Create();
            // The same key text and salt always derive the same key, which is how Decrypt
            // recreates the Encrypt key from the stored salt.
            using (var derived = new Rfc2898DeriveBytes(key, salt, 10000))
                aes.Key = derived.GetBytes(32);
            return aes;
        }
    }
}
