using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Com.Torsatra.ServiceManager.Utils
{
    /// <summary>
    /// Encodes stored values (the local account, the server list) with the local password: AES with
    /// the password's SHA-256 as key and a random IV, over the value followed by its SHA-256.
    /// The result is Base64 of IV | cipher text. Decoding with another password throws.
    /// </summary>
    public static class StringEncoderDecoder
    {
        private const int HASH_SIZE = 32;

        public static string Encode(this string value, string password)
        {
            var plain = Encoding.UTF8.GetBytes(value);
            using (var aes = Create(password))
            using (var sha = SHA256.Create())
            {
                plain = plain.Concat(sha.ComputeHash(plain)).ToArray();
                var cipher = aes.CreateEncryptor().TransformFinalBlock(plain, 0, plain.Length);
                return Convert.ToBase64String(aes.IV.Concat(cipher).ToArray());
            }
        }

        public static string Decode(this string value, string password)
        {
            var bytes = Convert.FromBase64String(value);
            using (var aes = Create(password))
            using (var sha = SHA256.Create())
            {
                var ivSize = aes.IV.Length;
                aes.IV = bytes.Take(ivSize).ToArray();
                var plain = aes.CreateDecryptor().TransformFinalBlock(bytes, ivSize, bytes.Length - ivSize);
                var length = plain.Length - HASH_SIZE;
                if (length < 0 || !sha.ComputeHash(plain, 0, length).SequenceEqual(plain.Skip(length)))
                    throw new UtilException("Invalid password or damaged value.");
                return Encoding.UTF8.GetString(plain, 0, length);
            }
        }

        private static Aes Create(string password)
        {
            var aes = Aes.Create();
            using (var sha = SHA256.Create())
            {
                aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(password));
            }
            return aes;
        }
    }
}
