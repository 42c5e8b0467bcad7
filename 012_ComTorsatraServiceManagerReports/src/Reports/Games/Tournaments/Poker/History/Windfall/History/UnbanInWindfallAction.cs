/*
 * Unban action for windfall rows that keeps all tournament unban behaviour and changes only its
 * caption.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Windfall.History
{
    internal class UnbanInWindfallAction : UnbanInTournamentAction
    {
        public override string GetCaption()
        {
            return "Unban player";
        }
    }
}
