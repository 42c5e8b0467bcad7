/*
 * Sets how the participant grid shows prizes, place and details. Gray color and tooltip text mark
 * unpaid prizes and places that are not fixed. Excluded participants get a dash for place and an
 * explanation in details.
 */
using System.Drawing;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.Leaderboards;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Common.TextSources;
using Com.Torsatra.ServiceManager.UIComponents;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardRanks
{
    internal class ContestParticipantReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<ContestParticipantReportBase>
    {
        public override void Configure()
        {
            WithProperty(contestParticipantReport => contestParticipantReport.FinalPrizes)
                .HasValueDescriptionFormatter(FormatInstantFinalPrizesDescription)
                .HasColorFormatter(FormatFinalPrizesColor);

            WithProperty(contestParticipantReport => contestParticipantReport.Place)
                .HasValueFormatter<string>(FormatPlace)
                .HasColorFormatter(FormatPlaceColor)
                .HasValueDescriptionFormatter(FormatPlaceValueDescription);

            WithProperty(contestParticipantReport => contestParticipantReport.Details)
                .HasValueFormatter<string>(FormatDetails)
                .AsMemo()
                .AsHtml();
        }

        /// <summary>
        /// &amp;&amp; binds tighter than ||, so this is (Lottery and not Completed) or Unpaid. For
        /// example, an unfinished Lottery with status Paid still returns true.
        /// </summary>
        private static bool IsPrizeNotPaid(ContestParticipantReportBase context)
        {
            return context.ContestType == ContestType.Lottery && context.ContestStatus != ContestStatus.Completed ||
                   context.Status == ContestRankStatus.Unpaid;
        }

        /// <summary>
        /// Used as the final prizes tooltip, which is null when the prize counts as paid.
        /// </summary>
        private static string FormatInstantFinalPrizesDescription(ContestParticipantReportBase context)
        {
            if (!IsPrizeNotPaid(context)) return null;
            return "Prize is not paid";
        }

        private static Color? FormatFinalPrizesColor(ContestParticipantReportBase context)
        {
            if (!IsPrizeNotPaid(context)) return null;
            return UserColors.GrayColor;
        }

        /// <summary>
        /// Excluded rows show "-". Unknown and Lottery contests show no place. Any other row shows
        /// the number with group separators, for example 1234 becomes "1,234" under a culture that
        /// uses commas. The fixed flag is ignored here.
        /// </summary>
        private static string FormatPlace((int, bool) tuple, ContestParticipantReportBase context)
        {
            if (context.Status == ContestRankStatus.Excluded) return "-";
            if (context.ContestType == ContestType.Unknown || context.ContestType == ContestType.Lottery) return null;
            var (place, placeFixed) = tuple;
            return place.ToString("n0");
        }
        
        /// <summary>
        /// Gray marks a place that is not final. Fixed places keep the default color.
        /// </summary>
        private static Color? FormatPlaceColor((int, bool) tuple)
        {
            var (place, placeFixed) = tuple;
            return placeFixed ? (Color?) null : UserColors.GrayColor;
        }

        /// <summary>
        /// Unlike FormatPlace, this also skips CashDropV2. Such contests show a number but never
        /// the not-fixed note.
        /// </summary>
        private static string FormatPlaceValueDescription((int, bool) tuple, ContestParticipantReportBase context)
        {
            if (context.Status == ContestRankStatus.Excluded) return null;
            if (context.ContestType == ContestType.Unknown ||
                context.ContestType == ContestType.CashDropV2 ||
                context.ContestType == ContestType.Lottery) return null;
            var (place, placeFixed) = tuple;
            if (!placeFixed) return "Place is not fixed";
            return null;
        }

        /// <summary>
        /// Excluded rows replace the server details with a message built from User.Face, so User
        /// must be non-null here.
        /// </summary>
        private static string FormatDetails(BLTextSources details, ContestParticipantReportBase context)
        {
            if (context.Status == ContestRankStatus.Excluded)
                return $"Contest is not available for {context.User.Face} players";
            return TextSourceFormatter.Format(details);
        }
    }
}
