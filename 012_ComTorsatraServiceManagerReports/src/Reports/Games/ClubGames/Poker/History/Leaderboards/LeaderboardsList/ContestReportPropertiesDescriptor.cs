/*
 * Sets the display rules for ContestReport. Instant prizes are rendered by
 * ContestInstantPrizePropertyDescriptor. For a contest whose Visible flag is false, the status
 * text gets a " (Hidden)" suffix and a gray color.
 */
using Com.Torsatra.ServiceManager.UIComponents;
using Com.Torsatra.ServiceManager.Reports.Base.Property;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList
{
    internal class ContestReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<ContestReport>
    {
        public override void Configure()
        {
            SetPropertyDescriptor(
                contestReport => contestReport.InstantPrizes,
                new ContestInstantPrizePropertyDescriptor()
            );

            WithProperty(contestReport => contestReport.StatusString)
                .HasValueFormatter((status, context) => FormatStatus(status, context))
                .HasColorFormatter(context => FormatStatusColor(context));
        }

        /// <summary>
        /// For a hidden contest with status S, the text becomes "S (Hidden)"; a visible contest
        /// keeps the text unchanged.
        /// </summary>
        private static string FormatStatus(string status, ContestReport context)
        {
            if (!context.Visible)
            {
                return status + " (Hidden)";
            }
            return status;
        }

        private static System.Drawing.Color? FormatStatusColor(ContestReport context)
        {
            if (!context.Visible)
            {
                return UserColors.GrayColor;
            }
            // Returning null leaves the default color in place for visible contests.
            return default;
        }
    }
}
