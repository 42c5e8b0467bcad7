/*
 * Opens the CAPTCHA dialog for a tournament player: it builds the form and the tournament service
 * and checks the lock and ban permissions on the player's server. The ban permission goes to the
 * presenter twice, where the table version passes false in the second place.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Captcha.Ask
{
    internal static class AskCaptchaTournamentActionLogic
    {
        public static void Call(IDataForBunUnbanAction player, bool forseAsk = false)
        {

            CaptchaForm form = new CaptchaForm();
            CaptchaService service = new CaptchaTournamentService(player);

            var server = player.Server;
            bool isLockPossible = PermissionsUtils.Check("Lock player", server);
            bool isBanPossible = PermissionsUtils.Check("Ban player", server);

            CaptchaPresenter presenter = new CaptchaPresenter(form, service, isLockPossible, isBanPossible, isBanPossible, forseAsk);
            presenter.Show();
        }
    }
}
