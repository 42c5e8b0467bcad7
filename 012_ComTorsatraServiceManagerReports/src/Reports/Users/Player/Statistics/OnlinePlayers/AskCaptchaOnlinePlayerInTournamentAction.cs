/*
 * Ask-CAPTCHA action for the online players report that is offered only for tournament sessions.
 * Execution is inherited unchanged.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Captcha.Ask;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Statistics.OnlinePlayers
{
    /// <summary>
    /// Action "Ask CAPTCHA"
    /// </summary>
    internal class AskCaptchaOnlinePlayerInTournamentAction : AskCaptchaTournamentAction
    {
        public override string GetCaption()
        {
            return "Ask CAPTCHA in tournament";
        }

        /// <summary>
        /// Casts the selection to BLOnlinePlayer and its selected session type to BLBaseGUID. Any
        /// other object type therefore throws InvalidCastException instead of returning false.
        /// </summary>
        protected override bool CheckState(BLBase selectedObject)
        {
            var onlinePlayersSessionType = SessionDataCache.Instance[selectedObject.Server].Constants.OnlinePlayersSessionType;
            var sessionType = (BLBaseGUID)((BLOnlinePlayer)selectedObject).SessionType.Selected;
            return onlinePlayersSessionType.IsTournamentSession(sessionType);
        }
    }
}
