/*
 * Prize pool use targets: House 0, Self 1, TargetTournament 2.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings
{
    internal enum TournamentPrizePoolUsageType
    {
        House = 0,
        Self = 1,
        TargetTournament = 2
    }
}
