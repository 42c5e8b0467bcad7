/*
 * Generates random eight-character passwords and scores password strength. GeneratePassword builds
 * a candidate one character at a time, drawing indices from makeRand. It scores each candidate
 * with calculatePasswordStrength and keeps drawing until the score reaches level 2 of 0–3.
 * makeRand draws from the shared secureRandom generator.
 */
using System;
using System.Security.Cryptography;
using System.Text.RegularExpressions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.ResetPassword
{
    internal class PasswordUtils
    {
        // Random password generation
        private const string cc = "asdfghjklASDFGHJKL";
        private const string vv = "qwertyuiopQWERTYUIOP";
        private const string nn = "0123456789";
        private const int resultLength = 8;
        /// <summary>
        /// The pool holds 86 characters. Each letter occurs twice and each digit once, so a digit
        /// is half as likely as any single letter.
        /// </summary>
        private const string o = cc + vv + nn + vv + cc;

        private static readonly RandomNumberGenerator secureRandom = new RNGCryptoServiceProvider();

        /// <summary>
        /// Adds points for length and for regex-detected character classes, then maps the total to
        /// a level from 0 to 3; null scores 0.
        /// </summary>
        private static int calculatePasswordStrength(string password)
        {
            if (password == null)
                return 0;

            int score = 0;

            int length = password.Length;
            // The length bands give 5, 14, 16 or 23 points, and each length falls in exactly one
            // band.
            if (length < 5)
                score += 5;
            else if (length > 4 && length < 8)
                score += 14;
            else if (length > 7 && length < 16)
                score += 16;
            else if (length > 15)
                score += 23;

            if (Regex.Match(password, ".*[a-z].*").Success)
                score += 9;
            if (Regex.Match(password, ".*[A-Z].*").Success)
                score += 10;
            if (Regex.Match(password, ".*\\d+.*").Success)
                score += 10;
            if (Regex.Match(password, "(.*[0-9].*[0-9].*[0-9]).*").Success)
                score += 10;
            // The leading `.+` means a special character counts only when some character comes
            // before it.
            if (Regex.Match(password, ".+[!,@,#,$,%,^,&,*,?,_,~].*").Success)
                score += 10;
            if (Regex.Match(password, "(.*[!,@,#,$,%,^,&,*,?,_,~].*[!,@,#,$,%,^,&,*,?,_,~]).*").Success)
                score += 10;
            if (Regex.Match(password, "(.*[a-z].*[A-Z].*)|(.*[A-Z].*[a-z].*)").Success)
                score += 7;
            if (Regex.Match(password, ".*([a-zA-Z]).*").Success)
                score += 7;
            if (Regex.Match(password, "(.*[a-zA-Z0-9].*[!,@,#,$,%,^,&,*,?,_,~].*)|(.*[!,@,#,$,%,^,&,*,?,_,~].*[a-zA-Z0-9].*)").Success)
                score += 15;

            int result = 0;
            // Example: "aBcdeFgh" has length 8 (16), lower (9), upper (10), mixed case (7) and
            // letters (7), which is 49, so level 1. Adding one digit gives 59, which is level 2.
            if (score <= 30)
                result = 0;
            else if (score > 30 && score <= 50)
                result = 1;
            else if (score > 50 && score <= 70)
                result = 2;
            else if (score > 70)
                result = 3;

            return result;
        }

        private static int makeRand(int max, Random random)
        {
            // A non-positive max returns 0 without drawing.
            if (max <= 0)
                return 0;

            byte[] buffer = new byte[4];
            // limit is the largest multiple of max that fits in a uint. Redrawing values at or
            // above it leaves every remainder 0..max-1 with the same number of source values, so
            // the modulo below is unbiased.
            uint limit = uint.MaxValue - uint.MaxValue % (uint)max;
            uint value;
            do
            {
                secureRandom.GetBytes(buffer);
                value = BitConverter.ToUInt32(buffer, 0);
            } while (value >= limit);

            return (int)(value % (uint)max);
        }

        public static string GeneratePassword(Random random)
        {
            string password = string.Empty;
            const int offset = 3;
            int strength = 0;

            // Without a digit, a candidate scores at most 49, which is level 1. So every returned
            // password has a digit, plus either both letter cases or at least three digits.
            while (strength < 2)
            {
                password = string.Empty;

                for (int i = 0; i < resultLength; ++i)
                {
                    // Positions 0, 3 and 6 always come from cc, so the password always starts with
                    // a letter and contains at least three letters.
                    if (i % offset == 0)
                    {
                        int rnd = makeRand(cc.Length, random);
                        password += cc.Substring(rnd, 1);
                    }
                    else
                    {
                        int rnd = makeRand(o.Length, random);
                        password += o.Substring(rnd, 1);
                    }
                }

                strength = calculatePasswordStrength(password);
            }

            return password;
        }
    }
}
