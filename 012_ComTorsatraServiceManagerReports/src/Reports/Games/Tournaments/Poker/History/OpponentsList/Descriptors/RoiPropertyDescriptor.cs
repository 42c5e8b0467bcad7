/*
 * Describes the ROI columns and takes a function that picks the player's together-minus-apart ROI
 * difference. That difference drives the description text and the up or down flag icon, while the
 * colour comes from the displayed ROI value itself. Rows with too few games show the games warning
 * and gray instead, but the icon is still chosen from the difference.
 */
using System;
using System.Drawing;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Formatters;
using Com.Torsatra.ServiceManager.Reports.Properties;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsList.Descriptors
{
    class RoiPropertyDescriptor : GamesNumberPropertyDescriptor<decimal>
    {
        public RoiPropertyDescriptor(Func<TournamentOpponentStatisticsReport, decimal> func)
        {
            HasValueDescriptionFormatter(report =>FormatRoiValueDescription(report, func(report)))
                .HasColorFormatter(FormatColor)
                .HasIconFormatter(report => FormatIcon(func(report)));
        }

        private static string FormatRoiValueDescription(TournamentOpponentStatisticsReport context, decimal roiDiff) =>
            CheckGamesNumber(context)
                ? GetGamesNumberDescription()
                : GetRoiValueDescription(roiDiff);

        private static string GetRoiValueDescription(decimal roiDiff)
        {
            // Example: a difference of 7.5 gives "Increased by 7.5 percent points", -6 gives
            // "Decreased by 6", and any value from -5 to 5 inclusive gives no text.
            if (roiDiff > TournamentOpponentStatisticsReport.MIN_PERCENT_DIFFERENCE)
            {
                return $"Increased by {roiDiff} percent points comparing to ROI apart";
            }

            if (roiDiff < -TournamentOpponentStatisticsReport.MIN_PERCENT_DIFFERENCE)
            {
                return $"Decreased by {-roiDiff} percent points comparing to ROI apart";
            }

            return null;
        }

        private static Color? FormatColor(decimal value, TournamentOpponentStatisticsReport context) =>
            FormatGameColor(context) ??
            DecimalSingColorFormatter.Format(value);

        /// <summary>
        /// The bounds here are inclusive, unlike the description, so a difference of exactly 5
        /// shows the green up flag.
        /// </summary>
        private static Image FormatIcon(decimal roiDiff) =>
            roiDiff >= TournamentOpponentStatisticsReport.MIN_PERCENT_DIFFERENCE
                ? Resources.flag_triangle_up_green
                : ( roiDiff <= -TournamentOpponentStatisticsReport.MIN_PERCENT_DIFFERENCE
                        ? Resources.flag_triangle_down_red
                        : default(Image) );
    }
}
