using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Com.Torsatra.ServiceManager.Utils
{
    /// <summary>
    /// Encodes stored values (the local account, the server list) with the local password. A key
    /// derived from the password (PBKDF2 with a random salt) encrypts the value with AES, and an
    /// HMAC over salt, IV and cipher text makes decoding with any other password throw.
    /// The result is Base64 of salt | IV | cipher text | HMAC.
    /// </summary>
    public static class StringEncoderDecoder
    {
        private const int SALT_SIZE = 16;
        private const int IV_SIZE = 16;
        private const int KEY_SIZE = 32;
        private const int MAC_SIZE = 32;
        private const int ITERATIONS = 10000;

        public static string Encode(this string value, string password)
        {
            if (value == null)
                throw new ArgumentNullException("value");

            var salt = new byte[SALT_SIZE];
            using (var random = RandomNumberGenerator.Create())
            {
                random.GetBytes(salt);
            }

            byte[] cipherKey;
            byte[] macKey;
            DeriveKeys(password, salt, out cipherKey, out macKey);

            using (var aes = Aes.Create())
            {
                aes.Key = cipherKey;
                aes.GenerateIV();
                var plain = Encoding.UTF8.GetBytes(value);
                byte[] cipher;
                using (var encryptor = aes.CreateEncryptor())
                {
                    cipher = encryptor.TransformFinalBlock(plain, 0, plain.Length);
                }

                var data = salt.Concat(aes.IV).Concat(cipher).ToArray();
                return Convert.ToBase64String(data.Concat(ComputeMac(macKey, data)).ToArray());
            }
        }

        /// <summary>
        /// Throws UtilException when the value was encoded with another password or is damaged,
        /// and FormatException when it is not Base64 at all.
        /// </summary>
        public static string Decode(this string value, string password)
        {
            if (value == null)
                throw new ArgumentNullException("value");

            var bytes = Convert.FromBase64String(value);
            if (bytes.Length < SALT_SIZE + IV_SIZE + MAC_SIZE)
                throw new UtilException("Encoded value is too short.");

            var dataLength = bytes.Length - MAC_SIZE;
            var data = bytes.Take(dataLength).ToArray();
            var mac = bytes.Skip(dataLength).ToArray();
            var salt = data.Take(SALT_SIZE).ToArray();

            byte[] cipherKey;
            byte[] macKey;
            DeriveKeys(password, salt, out cipherKey, out macKey);

            // Every byte is compared, so the check takes the same time wherever the first
            // difference is.
            var expectedMac = ComputeMac(macKey, data);
            var difference = 0;
            for (var i = 0; i < MAC_SIZE; i++)
            {
                difference |= expectedMac[i] ^ mac[i];
            }
            if (difference != 0)
                throw new UtilException("Invalid password or damaged value.");

            using (var aes = Aes.Create())
            {
                aes.Key = cipherKey;
                aes.IV = data.Skip(SALT_SIZE).Take(IV_SIZE).ToArray();
                using (var decryptor = aes.CreateDecryptor())
                {
                    var cipherStart = SALT_SIZE + IV_SIZE;
                    var plain = decryptor.TransformFinalBlock(data, cipherStart, data.Length - cipherStart);
                    return Encoding.UTF8.GetString(plain);
                }
            }
        }

        private static void DeriveKeys(string password, byte[] salt, out byte[] cipherKey, out byte[] macKey)
        {
            using (var derive = new Rfc2898DeriveBytes(password, salt, ITERATIONS))
            {
                cipherKey = derive.GetBytes(KEY_SIZE);
                macKey = derive.GetBytes(KEY_SIZE);
            }
        }

        private static byte[] ComputeMac(byte[] macKey, byte[] data)
        {
            using (var hmac = new HMACSHA256(macKey))
            {
                return hmac.ComputeHash(data);
            }
        }
    }
}
