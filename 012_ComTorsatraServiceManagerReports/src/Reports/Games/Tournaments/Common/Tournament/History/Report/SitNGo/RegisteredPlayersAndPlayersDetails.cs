/*
 * Reports a player count as its value and the required minimum as extra data; the descriptor
 * describes only the minimum, so 6 reads "Minimum 6 players". BLBaseSitNGoInfo uses this type for
 * both its TotalEntries and TotalPlayers properties.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Base.Property;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report.SitNGo
{
    internal class RegisteredPlayersAndPlayersDetails : ReportValue<int>
    {
        public int MinPlayers { get; }

        public RegisteredPlayersAndPlayersDetails(int registeredPlayers, int minPlayers) : base(registeredPlayers)
        {
            MinPlayers = minPlayers;
        }
    }

    internal class RegisteredPlayersAndPlayersDetailsReportPropertyDescriptor : ReportPropertyDescriptor<RegisteredPlayersAndPlayersDetails>
    {
        public RegisteredPlayersAndPlayersDetailsReportPropertyDescriptor()
        {
            HasValueDescriptionFormatter(FormatDescription);
        }

        private static string FormatDescription(RegisteredPlayersAndPlayersDetails registeredPlayersAndPlayersDetails)
        {
            return $"Minimum {registeredPlayersAndPlayersDetails.MinPlayers} players";
        }
    }
}
