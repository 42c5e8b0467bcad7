using Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Players
{
    /// <summary>
    /// <para> Unban in tournament action class.</para>
    /// </summary>
    internal class UnbanInSitNGoAction : UnbanInTournamentAction
    {
        /// <summary>
        /// Only the caption changes; unban behaviour comes entirely from the tournament unban
        /// action.
        /// </summary>
        public override string GetCaption()
        {
            return "Unban player";
        }
    }
}
