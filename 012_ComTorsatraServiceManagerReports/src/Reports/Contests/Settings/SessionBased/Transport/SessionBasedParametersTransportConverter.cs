/*
 * Converts session-based settings between their transport and editor forms, keeping row order and
 * copying condition and formula as they are.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.SessionBased.Transport
{
    internal static class SessionBasedParametersTransportConverter
    {
        public static SessionBasedContestSettingParameters Create(this TSbParameters transport)
        {
            // When transport.rows is null this yields null, and the constructor then throws
            // ArgumentNullException.
            var rows = transport.rows?.Select(row => new SessionBasedExpressionRow(row.condition, row.formula)).ToList();
            return new SessionBasedContestSettingParameters(rows);
        }

        public static TSbParameters CreateTransport(this SessionBasedContestSettingParameters sessionBasedContestSettingParameters)
        {
            return new TSbParameters
            {
                rows = sessionBasedContestSettingParameters.Rows.Select(row => new TSbExpressionRow
                {
                    condition = row.Condition,
                    formula = row.Formula
                }).ToArray()
            };
        }
    }
}
