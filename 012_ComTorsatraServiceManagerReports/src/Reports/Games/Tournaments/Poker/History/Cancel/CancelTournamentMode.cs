/*
 * Three cancellation modes, valued 0 to 2 in declaration order: one tournament before start, one
 * after start, or several at once.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Cancel
{
    public enum CancelTournamentMode
    {
        SingleBeforeStart,
        SingleAfterStart,
        Multiple
    }
}
