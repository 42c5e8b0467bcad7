/*
 * Builds the Player control folder from its title, three report descriptors and three subfolders,
 * handed to ReportFolder in this order: players list, online players, document approval requests,
 * then the settings, fraud control and statistics folders. Folders and descriptors are passed side
 * by side, so the base constructor accepts both kinds of item. Building this folder also runs the
 * constructors of the three subfolders, and for FraudControlFolder that creates its thirteen
 * descriptors.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.PlayerAwards;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.PlayerNotificaiton;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.BonusAdjustment;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.CashAdjustments;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.ResetBalance.PlayMoney;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.ResetBalance.Tokens;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.LevelsControl;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.LevelsControl.PlayerLevels;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.PlayerGroups;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.Status;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Verification;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PlayerControl
{
    public class PlayerControlFolder : ReportFolder
    {
        /// <summary>
        /// The subfolders are named through the relative namespaces Settings, FraudControl and
        /// Statistics under this namespace.
        /// </summary>
        public PlayerControlFolder() : base(
            "Player control",
            new PlayerSummaryDescriptor(),
            new OnlinePlayerDescriptor(),
            new DocumentApprovalRequestReportDescriptor(),
            new Settings.SettingsFolder(),
            new FraudControl.FraudControlFolder(),
            new Statistics.StatisticsFolder()
            )
        { }
    }
}
