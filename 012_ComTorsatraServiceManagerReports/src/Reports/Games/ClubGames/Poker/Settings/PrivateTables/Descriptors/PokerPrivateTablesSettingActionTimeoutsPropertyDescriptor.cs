/*
 * Formats the three action timeouts as a short comma-separated cell value and a longer
 * one-per-line description. Both paths keep only timeouts above zero, in the order regular, turbo,
 * hyper turbo, and append "s" to each entry. When none is positive the result is null, which the
 * base descriptor shows as an empty cell without the Hidden marker.
 */
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.PrivateTables.Descriptors
{
    internal class PokerPrivateTablesSettingActionTimeoutsPropertyDescriptor :
        ValueVisiblePropertyDescriptor<PokerPrivateTablesSettingActionTimeouts>
    {
        public PokerPrivateTablesSettingActionTimeoutsPropertyDescriptor()
        {
            HasValueDescriptionFormatter(FormatDescription);
        }

        protected override string FormatValue(PokerPrivateTablesSettingActionTimeouts actionTimeouts,
            BLPokerPrivateTablesSetting context)
        {
            return FormatActionTimeouts(GetActionTimeoutsList(actionTimeouts.HyperTurbo, actionTimeouts.Turbo,
                actionTimeouts.Regular), ", ");
        }

        private static string FormatDescription(ValueVisible<PokerPrivateTablesSettingActionTimeouts> actionTimeoutsVisible)
        {
            PokerPrivateTablesSettingActionTimeouts actionTimeouts = actionTimeoutsVisible.Value;
            return FormatActionTimeouts(GetActionTimeoutsDescriptionList(actionTimeouts.HyperTurbo, actionTimeouts.Turbo,
                actionTimeouts.Regular), "\r\n");
        }

        private static string FormatActionTimeouts(IReadOnlyList<string> actionTimeoutsList, string separator)
        {
            // Null rather than an empty string, so an all-zero setting shows nothing.
            if (!actionTimeoutsList.Any())
                return null;

            return string.Join(separator, actionTimeoutsList.Select(item => item + "s"));
        }

        /// <summary>
        /// Example: hyperTurbo 5, turbo 0, regular 20 gives [R:20, HT:5], printed as "R:20s,
        /// HT:5s"; negative values are dropped like zero.
        /// </summary>
        private static IReadOnlyList<string> GetActionTimeoutsList(long hyperTurbo, long turbo, long regular)
        {
            var actionTimeoutsList = new List<string>();

            if (regular > 0)
                actionTimeoutsList.Add($"R:{regular}");

            if (turbo > 0)
                actionTimeoutsList.Add($"T:{turbo}");

            if (hyperTurbo > 0)
                actionTimeoutsList.Add($"HT:{hyperTurbo}");

            return actionTimeoutsList;
        }

        /// <summary>
        /// Same selection and order as GetActionTimeoutsList but with full names; the example above
        /// becomes "Regular:20s" and "Hyper Turbo:5s" on separate lines.
        /// </summary>
        private static IReadOnlyList<string> GetActionTimeoutsDescriptionList(long hyperTurbo, long turbo, long regular)
        {
            var actionTimeoutsList = new List<string>();

            if (regular > 0)
                actionTimeoutsList.Add($"Regular:{regular}");

            if (turbo > 0)
                actionTimeoutsList.Add($"Turbo:{turbo}");

            if (hyperTurbo > 0)
                actionTimeoutsList.Add($"Hyper Turbo:{hyperTurbo}");

            return actionTimeoutsList;
        }
    }
}
