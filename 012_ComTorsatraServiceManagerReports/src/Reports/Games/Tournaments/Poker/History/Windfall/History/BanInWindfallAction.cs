/*
 * Windfall player history variant of the tournament ban action; it only replaces the caption.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Windfall.History
{
    internal class BanInWindfallAction : BanInTournamentAction
    {
        public override String GetCaption()
        {
            return "Ban player";
        }
    }
}
