/*
 * Loads the CAPTCHA history of one game session and asks a new CAPTCHA through the table action
 * logic.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Captcha.Ask;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Captcha.History
{
    internal class CaptchaHistoryTableService : CaptchaHistoryService
    {
        private readonly BLBaseGUID gameSessionId;

        public CaptchaHistoryTableService(BLBaseGUID gameSessionId, IServer server, IDataForBunUnbanAction player) : base(server, player)
        {
            this.gameSessionId = gameSessionId;
        }

        public override void GetCaptchaHistory()
        {
            // The completion goes to the shared base handler, which passes the first loaded
            // history to the presenter.
            repository.GetCaptchaHistoryForGameSession(gameSessionId, OnGetCaptchaHistoryCompleted);
        }

        public override void AskCaptcha()
        {
            // Without player data there is no one to ask, so the click does nothing.
            if (player != null)
            {
                AskCaptchaTableActionLogic.Call(player, true);
            }
        }
    }
}
