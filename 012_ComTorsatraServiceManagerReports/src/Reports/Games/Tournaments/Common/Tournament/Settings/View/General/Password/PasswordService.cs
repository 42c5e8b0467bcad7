/*
 * Produces six-digit numeric passwords from a cryptographic random source. It also carries the
 * mask string and a global-only flag that the password view models read.
 */
using System;
using System.Security.Cryptography;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Password
{
    internal class PasswordService
    {
        private const int MAX_PASSWORD_VALUE = 1000000;
        private readonly RandomNumberGenerator random;

        public PasswordService(string passwordMask)
        {
            PasswordMask = passwordMask;
            random = RandomNumberGenerator.Create();
        }

        public string PasswordMask { get; }

        public bool OnlyGlobalPasswordAvailable { get; set; }

        public string GeneratePassword()
        {
            byte[] bytes = new byte[4];
            uint value;
            // Rejection sampling: limit = 4294967295 − 967295 = 4294000000, so values at or above
            // it are redrawn and each remainder 0–999999 keeps exactly 4294 source values.
            do
            {
                random.GetBytes(bytes);
                value = BitConverter.ToUInt32(bytes, 0);
            }
            while (value >= uint.MaxValue - uint.MaxValue % MAX_PASSWORD_VALUE);

            // D6 pads with zeros, so a remainder of 42 becomes "000042" and every result has six
            // digits.
            return (value % MAX_PASSWORD_VALUE).ToString("D6");
        }
    }
}
