/*
 * Holds shared report text: a System label, captions, a data-error marker and two composite format
 * strings.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Constants
{
    static class CommonConsts
    {
        public const string SYSTEM = "System"; 

        /// <summary>
        /// string.Format(REVENUE_SUMMARY_FORMAT, 150) gives " ,Revenue: 150", with a leading space
        /// and comma, so it is meant to follow other text.
        /// </summary>
        internal const string REVENUE_SUMMARY_FORMAT = " ,Revenue: {0}";
        internal const string BALANCE_SUMMARY_FORMAT = "{0}";

        public const string DOCUMENT_DESCRIPTION = "Document Description";
        /// <summary>
        /// EMPTY is one space, not a zero-length string, so string.IsNullOrEmpty returns false for
        /// it.
        /// </summary>
        public const string EMPTY = " ";
        public const string NAME_GROUP = "Table Group Name";
        public const string NAME = "Name";
        /// <summary>
        /// string.Format(TOURNAMENT_START_DATE_FORMAT, x) wraps x as "(start x)".
        /// </summary>
        internal const string TOURNAMENT_START_DATE_FORMAT = "(start {0})";
        public const string INVALID_DATA = "!!!INVALID DATA!!!";
    }
}
