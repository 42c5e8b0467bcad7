/*
 * Extends the ban and unban data contract with three tournament members: the player's tournament
 * status as a selector, the tournament-player id, and the tournament's status.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Players
{
    /// <summary>
    /// Withdraw user from tournament.
    /// </summary>
    internal interface IUnregisterPlayerForPlayer : IDataForBunUnbanAction
    {
        ReportsBase.Selectors.TypesSelector TournamentPlayerStatus { get; }
        BLBaseGUID TournamentPlayerId { get; }
        Common.TournamentStatus Status { get; }
    }
}
