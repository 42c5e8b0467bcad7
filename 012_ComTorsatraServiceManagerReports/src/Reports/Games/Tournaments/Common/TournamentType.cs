/*
 * Tournament game kinds: Poker is 0 and the default, Chinese is 1.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common
{
    public enum TournamentType
    {
        Poker = 0,
        Chinese = 1,
    }
}
