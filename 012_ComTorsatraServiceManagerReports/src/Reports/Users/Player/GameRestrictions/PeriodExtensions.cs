using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.GameRestrictions
{
    /// <summary>
    /// Text of a restriction period the server gives in milliseconds.
    /// </summary>
    internal static class PeriodExtensions
    {
        /// <summary>
        /// For example 93 600 000 ms gives "1 d 2 h"; a period under a minute gives "0 min", and
        /// no period gives null.
        /// </summary>
        public static string FormatPeriod(this long? milliseconds)
        {
            if (!milliseconds.HasValue)
            {
                return null;
            }

            var period = TimeSpan.FromMilliseconds(milliseconds.Value);
            var parts = new List<string>();
            if (period.Days > 0)
            {
                parts.Add(period.Days + " d");
            }
            if (period.Hours > 0)
            {
                parts.Add(period.Hours + " h");
            }
            if (period.Minutes > 0 || parts.Count == 0)
            {
                parts.Add(period.Minutes + " min");
            }
            return string.Join(" ", parts);
        }
    }
}
