/*
 * Opens the captcha history window for a tournament player, starting either from a selected player
 * or from a tournament player id and server. Both paths build a CaptchaHistoryTournamentService
 * and pass it, with a new form, to a CaptchaHistoryPresenter. Only the player path passes the
 * player and allows asking for a captcha.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList;
using JetBrains.Annotations;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Captcha.History
{
    [UsedImplicitly]
    internal abstract class ViewCaptchaHistoryTournamentAction : ViewCaptchaHistoryAction
    {
        protected override void Execute(BLBase selectedObject)
        {
            // The cast throws InvalidCastException unless the selected object implements
            // IDataForBunUnbanAction.
            var player = (IDataForBunUnbanAction) selectedObject;

            ViewCaptchaHistoryTournamentActionLogic.Call(player);
        }
    }

    internal static class ViewCaptchaHistoryTournamentActionLogic
    {
        public static void Call(IDataForBunUnbanAction player)
        {
            var service = new CaptchaHistoryTournamentService(player.EntityId, player.Server, player);

            Call(service, null, true);
        }

        /// <summary>
        /// No player is passed to the service, and captcha requests are turned off; captchaId goes
        /// straight to the presenter.
        /// </summary>
        public static void Call(BLBaseGUID tournamentPlayerId, IServer server, BLBaseGUID captchaId)
        {
            var service = new CaptchaHistoryTournamentService(tournamentPlayerId, server, null);

            Call(service, captchaId, false);
        }

        private static void Call(CaptchaHistoryService service, BLBaseGUID captchaId, bool canAskCaptcha)
        {
            var presenter = new CaptchaHistoryPresenter(new CaptchaHistoryForm(), service, captchaId, canAskCaptcha);

            presenter.Show();
        }
    }
}
