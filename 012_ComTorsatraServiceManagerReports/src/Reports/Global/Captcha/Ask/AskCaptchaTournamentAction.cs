/*
 * Tournament CAPTCHA action that requires the tournament CAPTCHA permission. It offers a status
 * check to subclasses and opens the dialog for the selected row through the tournament logic.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Captcha.Ask
{
    internal abstract class AskCaptchaTournamentAction : AskCaptchaAction
    {
        protected override string Permission => "Ask CAPTCHA in tournament";

        /// <summary>
        /// Returns true only for late registration, running, dealing and paused; every other status
        /// returns false.
        /// </summary>
        protected bool CheckTournamentStatus(TournamentStatus status)
        {
            List<TournamentStatus> allowedTournamentStatuses =
                new List<TournamentStatus>
                {
                    TournamentStatus.LateRegistration,
                    TournamentStatus.Running,
                    TournamentStatus.Dealing,
                    TournamentStatus.Paused
                };

            return allowedTournamentStatuses.Contains(status);
        }

        /// <summary>
        /// The selected object must implement IDataForBunUnbanAction, or the direct cast throws.
        /// </summary>
        protected override void Execute(BLBase selectedObject) => AskCaptchaTournamentActionLogic.Call((IDataForBunUnbanAction)selectedObject);
    }
}
