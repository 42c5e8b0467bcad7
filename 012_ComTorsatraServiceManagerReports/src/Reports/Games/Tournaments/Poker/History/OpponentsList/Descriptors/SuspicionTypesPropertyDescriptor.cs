/*
 * Presents an opponent pair's list of suspicion types as a flag icon plus a description rather
 * than as cell text. Each suspicion value is mapped to a fixed sentence, and the sentences are
 * passed to GetMultiLineString. An empty list yields a fixed no-suspicions message and no icon.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsList.Descriptors
{
    class SuspicionTypesPropertyDescriptor :
        ReportPropertyDescriptor<IReadOnlyList<TournamentOpponentSuspicions>>
    {
        /// <summary>
        /// Every value that can appear in a report's list needs an entry here; otherwise the
        /// indexer in FormatDescription throws KeyNotFoundException.
        /// </summary>
        private static readonly IReadOnlyDictionary<TournamentOpponentSuspicions, string> suspicionTooltip =
            new Dictionary<TournamentOpponentSuspicions, string>
            {
                [TournamentOpponentSuspicions.RoiPositive]            = "Each players individual ROI when playing together is positive",
                [TournamentOpponentSuspicions.RoiImproved]            = "Each players individual ROI improves when playing together",
                [TournamentOpponentSuspicions.CollectiveRoiImproved]  = "The Collective ROI playing together is better than their Collective ROI playing apart",
                [TournamentOpponentSuspicions.SameIp]                 = "Players uses the same IP addresses",
                [TournamentOpponentSuspicions.SameCountry]            = "Players located in the same country",
                [TournamentOpponentSuspicions.RegisteredSimultaneously] = "Players registered simultaneously (within 24 hours)"
            };

        public SuspicionTypesPropertyDescriptor()
        {
            HasValueFormatter<string>(Format);
            HasValueDescriptionFormatter(FormatDescription);
            HasIconFormatter(FormatIcon);
        }

        /// <summary>
        /// Always null, so the cell carries no text and only the icon and the description show.
        /// </summary>
        private static string Format(IReadOnlyList<TournamentOpponentSuspicions> suspicions) =>
            default(string);

        private static string FormatDescription(IReadOnlyList<TournamentOpponentSuspicions> suspicions) =>
            suspicions.Any()
                ? suspicions.Select(suspicion => suspicionTooltip[suspicion])
                    .ToList()
                    .GetMultiLineString()
                : "No suspicions was found"; 

        private static Image FormatIcon(IReadOnlyList<TournamentOpponentSuspicions> suspicions) =>
            suspicions.Any() ? Resources.flag_suspicious : default(Image);
    }
}
