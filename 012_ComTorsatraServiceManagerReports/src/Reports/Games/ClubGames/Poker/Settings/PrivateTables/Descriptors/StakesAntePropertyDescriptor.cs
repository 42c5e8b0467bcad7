/*
 * Formats the stakes column in two modes chosen by the row's IsTurkishPoker flag: ante-only stakes
 * or low/high pairs. The cell shows the range from smallest to largest with the count in
 * parentheses. The description lists every stake on its own line in stored order. The mode must
 * agree with how the setting built the list, because the ante path reads Ante and the pair path
 * reads LowStake and HighStake, each left unset in the other form.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.PrivateTables.Descriptors
{
    internal class StakesAntePropertyDescriptor : ValueVisiblePropertyDescriptor<IReadOnlyList<Stakes>>
    {
        public StakesAntePropertyDescriptor()
        {
            HasValueDescriptionFormatter(FormatDescription);
        }

        protected override string FormatValue(IReadOnlyList<Stakes> stakes, BLPokerPrivateTablesSetting context)
        {
            // Returning null for an empty list keeps Min, Max, First and Last below from running
            // on no elements.
            if (!stakes.Any())
                return null;

            if (context.IsTurkishPoker)
            {
                IReadOnlyList<decimal> antes = GetAntes(stakes).ToList();
                // Example: antes 1000, 50 and 250 give "50 - 1,000 (3)" in a culture with comma
                // grouping.
                return $"{FormatAnte(antes.Min())} - {FormatAnte(antes.Max())} ({antes.Count})";
            }

            // The ends are picked by low stake, so the last entry has the largest low stake, e.g.
            // 2/4, 1/2, 5/10 gives "1/2 - 5/10 (3)".
            IReadOnlyList<Stakes> stakesOrdered = stakes.OrderBy(stake => stake.LowStakeValue).ToList();
            var formatProvider = context.ServerFormatProvider;
            string firstStakeDetails = GetDetailsText(stakesOrdered.First(), formatProvider);
            string lastStakeDetails = GetDetailsText(stakesOrdered.Last(), formatProvider);
            return $"{firstStakeDetails} - {lastStakeDetails} ({stakesOrdered.Count})";
        }

        private static string FormatDescription(ValueVisible<IReadOnlyList<Stakes>> stakesVisible,
            BLPokerPrivateTablesSetting context)
        {
            IReadOnlyList<Stakes> stakes = stakesVisible.Value;
            if (!stakes.Any())
                return null;

            return StringUtils.GetMultiLineString(FormatStakes(stakes, context));
        }

        private static List<string> FormatStakes(IReadOnlyList<Stakes> stakes, BLPokerPrivateTablesSetting context)
        {
            if (context.IsTurkishPoker)
            {
                return GetAntes(stakes).Select(FormatAnte).ToList();
            }

            return stakes.Select(stake => GetDetailsText(stake, context.ServerFormatProvider)).ToList();
        }

        private static string FormatAnte(decimal ante)
        {
            // Up to two decimals with group separators, using the current culture rather than the
            // server format provider.
            return ante.ToString("#,0.##");
        }

        private static string GetDetailsText(Stakes stakes, System.IFormatProvider formatProvider)
        {
            string firstChips = GetChipsDetailsText(stakes.LowStake, formatProvider);
            string secondChips = GetChipsDetailsText(stakes.HighStake, formatProvider);
            return $"{firstChips}/{secondChips}";
        }

        private static string GetChipsDetailsText(Chips chips, System.IFormatProvider formatProvider)
        {
            // Chips get a four-decimal pattern plus the server's format provider, unlike antes.
            return chips.ToString("#,0.####", formatProvider);
        }

        private static IEnumerable<decimal> GetAntes(IReadOnlyList<Stakes> stakes)
        {
            return stakes.Select(stake => stake.Ante.Value);
        }
    }
}
