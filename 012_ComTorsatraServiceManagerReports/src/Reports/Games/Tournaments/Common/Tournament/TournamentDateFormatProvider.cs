using System;
using System.Globalization;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament
{
    /// <summary>
    /// TournamentDateFormatProvider is used to format tournament date. By default:
    /// - if year differs from the current one - time with year will be shown;
    ///   Format is "dd MMM yyyy, HH:mm"
    /// - if year is same - time without year will be shown;
    ///   Format is "dd MMM, HH:mm"
    /// </summary>
    internal class TournamentDateFormatProvider : IFormatProvider, ICustomFormatter
    {
        /// <summary>
        /// Returns itself only for ICustomFormatter. Any other request gets null, which leaves
        /// default formatting in place.
        /// </summary>
        public object GetFormat(Type formatType)
        {
            if (formatType != typeof(ICustomFormatter))
                return null;
            else
                return this;
        }

        /// <summary>
        /// The format string is ignored. For a non-DateTime argument it returns null, and
        /// string.Format then falls back to default formatting.
        /// </summary>
        public string Format(string format, object arg, IFormatProvider formatProvider)
        {
            if (arg is not DateTime dateTimeArgument)
                return null;

            // The year is checked against the local current year. The invariant culture keeps
            // month names in English, e.g. "05 Mar, 14:30".
            string arguments = dateTimeArgument.Year != DateTime.Now.Year ? "dd MMM yyyy, HH:mm" : "dd MMM, HH:mm";

            return dateTimeArgument.ToString(arguments, CultureInfo.InvariantCulture);
        }
    }
}
