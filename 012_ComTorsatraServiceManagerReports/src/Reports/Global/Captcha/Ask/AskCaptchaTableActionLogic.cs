/*
 * Opens the CAPTCHA dialog for a player on a table. Each overload builds a form and a table
 * CAPTCHA service, checks the viewer's permissions on the server, and passes them to the presenter
 * along with the force flag. The row overload checks both the lock and ban permissions. The
 * game-session overload checks only lock and always passes false for ban.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Captcha.Ask
{
    internal static class AskCaptchaTableActionLogic
    {
        public static void Call(IDataForBunUnbanAction player, bool forseAsk = false)
        {
            CaptchaForm form = new CaptchaForm();
            CaptchaService service = new CaptchaTableService(player);

            IServer server = player.Server;
            bool isLockPossible = PermissionsUtils.Check("Lock player", server);
            bool isBanPossible = PermissionsUtils.Check("Ban player", server);

            CaptchaPresenter presenter = new CaptchaPresenter(form, service, isLockPossible, isBanPossible, false, forseAsk);
            presenter.Show();
        }

        /// <summary>
        /// Takes the server as an argument because there is no row to read it from.
        /// </summary>
        public static void Call(BLBaseGUID gameSessionId, IServer server, bool forseAsk = false)
        {
            CaptchaForm form = new CaptchaForm();
            CaptchaService service = new CaptchaTableService(gameSessionId, server);

            bool isLockPossible = PermissionsUtils.Check("Lock player", server);
            CaptchaPresenter presenter =
                new CaptchaPresenter(form, service, isLockPossible, false, false, forseAsk);
            presenter.Show();
        }
    }
}
