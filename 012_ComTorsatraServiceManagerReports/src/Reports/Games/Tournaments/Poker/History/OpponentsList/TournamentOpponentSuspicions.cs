/*
 * The six suspicion kinds for a tournament opponent. They have no attributes, and their implicit
 * values run 0 to 5 in the declared alphabetical order.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsList
{
    /// <summary>
    /// Суспиценешены (Подозреваемые) оппонента.
    /// </summary>
    internal enum TournamentOpponentSuspicions
    {
        CollectiveRoiImproved,
        RegisteredSimultaneously,
        RoiImproved,
        RoiPositive,
        SameCountry,
        SameIp,
    }
}
