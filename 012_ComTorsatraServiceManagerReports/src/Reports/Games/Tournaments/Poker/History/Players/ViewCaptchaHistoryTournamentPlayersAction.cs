/*
 * Reuses the tournament captcha history view for rows of the tournament players list.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Captcha.History;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Players
{
    /// <summary>
    /// <para> View captcha history for tournament player action.</para>
    /// </summary>
    internal class ViewCaptchaHistoryTournamentPlayersAction : ViewCaptchaHistoryTournamentAction
    {
        /// <summary>
        /// Enabled only when the selected player row reports HasCaptcha; an object that is not a
        /// tournament player row fails the cast.
        /// </summary>
        protected override bool CheckState(BLBase selectedObject)
        {
            return ((BLBaseTournamentPlayers)selectedObject).HasCaptcha;
        }
    }
}
