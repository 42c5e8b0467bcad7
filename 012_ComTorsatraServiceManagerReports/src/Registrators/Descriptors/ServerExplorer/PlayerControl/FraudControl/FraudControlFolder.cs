/*
 * Builds the Fraud control folder by passing its title and thirteen newly created report
 * descriptors to the ReportFolder constructor. The arguments reach the base class in the order
 * written: suspicious player, login and device reports first, then settings, black list, CAPTCHA
 * and bans, and finally black label, failed login settings and fraud players. Each
 * FraudControlFolder instance creates its own descriptor objects, and PlayerControlFolder creates
 * one when it is built.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PlayerControl.Settings;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.BlackList;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BlackLabel;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.FailedLogin;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.IovationSettings;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.Device;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.Iovation;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.LoginHistory;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PlayerControl.FraudControl
{
    public class FraudControlFolder : ReportFolder
    {
        /// <summary>
        /// BanListDescriptor and CaptchaHistoryDescriptor are internal classes, and this folder can
        /// construct them because it sits in the same assembly.
        /// </summary>
        public FraudControlFolder() : base(
            "Fraud control",
            new SuspiciousPlayerDescriptor(),
            new LoginHistoryDescriptor(),
            new DevicesListDescriptor(),
            new IovationDevicesListDescriptor(),
            new SuspicionSettingsDescriptor(),
            new IovationSettingsDescriptor(),
            new BlackDescriptor(),
            new CaptchaHistoryDescriptor(),
            new BanListDescriptor(),
            new PlayerDisconnectionProtectionSetupDescriptor(),
            new BlackLabelDescriptor(),
            new FailedLoginActionDescriptor(),
            new AccFraudPlayersDescriptor()
            )
        { }
    }
}
