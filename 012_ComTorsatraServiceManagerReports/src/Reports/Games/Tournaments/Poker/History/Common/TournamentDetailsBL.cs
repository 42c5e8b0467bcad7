/*
 * Declares two internal enums, one for a player's status within a tournament and one for a
 * tournament's status. Both take their values from declaration order.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common
{
    /// <summary>
    /// Player status for tournament.
    /// </summary>
    internal enum TournamentPlayerStatus
    {
        /// <summary>
        /// Finished is 0, the default. Each NotPlayed variant sits directly after its plain
        /// counterpart.
        /// </summary>
        Finished,
        FinishedNotPlayed,
        Registered,
        Unregistered,
        Banned,
        Cancaled,
        CancaledNotPlayed,
        KickedOut,
        KickedOutNotPlayed,
    }

    /// <summary>
    /// Unknown is 0, so a default TournamentStatus reads as Unknown. The last member,
    /// CanceledNotPaid, is 13.
    /// </summary>
    internal enum TournamentStatus
    {
        Unknown,
        Created,
        Announced,
        Registering,
        Seating,
        Dealing,
        Running,
        LateRegistration,
        Paused,
        Completed,
        Cancelling,
        CanceledAfter,
        CanceledBeforeStart,
        CanceledNotPaid
    }
}
