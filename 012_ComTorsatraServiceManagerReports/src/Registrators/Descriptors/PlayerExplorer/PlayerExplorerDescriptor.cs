/*
 * Defines the Player Explorer: its identifier, display names, root report, report tree and
 * explorer-level actions. RootReport yields a PlayerDescriptor. ReportTree lists eight report
 * descriptors followed by eight folders. ActionTree mixes single actions, three ActionFolder
 * groups and ActionSeparator entries. Every getter builds new objects on each read, so nothing is
 * shared between two reads.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteActivity;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.ChatHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.FindHand;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Cashier.TM_Adjustments;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.Adustment;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.PlayerAwards;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.PlayerNotificaiton;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Authorization;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Additional.Comments;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.BonusAdjustment;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.CashAdjustments;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.Cashouts;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.Deposits;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.ResetBalance.PlayMoney;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.ResetBalance.Tokens;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.Summary;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.DisconnectionProtection;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.GameRestrictions;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.LevelsControl.PlayerLevels;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PersonalInfo;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Settings.BonusRates;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.PlayerGroups;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.Status;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Verification;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer
{
    public class PlayerExplorerDescriptor : ExplorerDescriptor
    {
        /// <summary>
        /// Id is "PlayerExplorer", while Name and ShortName give the longer and abbreviated labels.
        /// </summary>
        public override string Id
        {
            get { return "PlayerExplorer"; }
        }
        public override string Name
        {
            get { return "Player Explorer"; }
        }
        public override string ShortName
        {
            get { return "PE"; }
        }
        /// <summary>
        /// Returns a new PlayerDescriptor on each read. The root report is separate from the
        /// entries in ReportTree.
        /// </summary>
        public override ReportDescriptor RootReport
        {
            get { return new PlayerDescriptor(); }
        }
        /// <summary>
        /// The result is typed as ICollection but is backed by a fixed-size array, so Add or Remove
        /// through it throws NotSupportedException. Order matters: personal information, attached
        /// documents, wallet summary, house revenue, balance summary, referred players, pending
        /// cashout and awards come first. After them come the casino, poker, rummy, remote systems,
        /// comppoints, payment history, suspicious information and Additional folders.
        /// </summary>
        public override ICollection<ITreeConfigReportItem> ReportTree
        {
            get
            {
                return new ITreeConfigReportItem[]
                {
                    new PlayerPersonalDescriptor(), new PlayerAttachedDocumentsDescriptor(), new PlayerWalletDescriptor(), new PlayerHouseRevenueDescriptor(),
                    new PlayerBalanceSummaryDescriptor(), new ReferredPlayerDescriptor(), new PlayerCashoutRequestDescriptor(), new PlayerAwardForPlayerDescriptor(),
                    new CasinoGames.CasinoGamesFolder(),new PokerGames.PokerGamesFolder(),new RummyGames.RummyGamesFolder(), new RemoteSystems.RemoteSystemsFolder(),
                    new Comppoints.ComppointsFolder(), new PaymentHistory.PaymentHistoryFolder(), new SuspiciousInformation.SuspiciousInformationFolder(), new Additional.AdditionalFolder()
                };
            }
        }
        /// <summary>
        /// Typed as IReadOnlyList, unlike ReportTree's ICollection, although both are plain arrays
        /// built on each read.
        /// </summary>
        public override IReadOnlyList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                // The top level runs in separator-divided groups. The first holds find hand and
                // notification. The second holds give bonus plus three folders: "Other promotions"
                // (2 actions), "Adjustments" (8) and "Cashier" (3). The third holds verification,
                // trust and untrust, group include and exclude, and alias. The fourth holds lock,
                // restrict, unlock, deposit decline on and off, chat allow and disallow, and chat
                // history. The last holds comment, authorization and password reset.
                // VerifyPlayerDataAction is the only action here built with an argument, false.
                // The trailing comma in "Other promotions" adds no element.
                return new ITreeConfigActionItem[]
                {
                    new FindPlayerHandAction(), new SendNotificationPlayerExplorerAction(), new ActionSeparator(), new GiveBonusForPlayerAction(),
                    new ActionFolder("Other promotions",new ITreeConfigActionItem[]
                    {
                        new AwardPlayerForPlayerAction(), new AssignCompPointsLevelForPlayerAction(),
                    }),
                    new ActionFolder("Adjustments", new ITreeConfigActionItem[]
                    {
                        new AdjustmentCashAction(), new AdjustmentBonusAction(), new AdjustTournamentMoneyAction(), new AdjustmentCompPointsActionForPlayer(),
                        new ResetTokensAction(), new ResetPlayMoneyWalletsAction(),new RemoteActivityForPlayerAction(), new ResetPlayerDisconnectionProtectionSettingAction()
                    }),
                    new ActionFolder("Cashier", new ITreeConfigActionItem[]
                    {
                       new DepositAction(),  new CompulsoryCashoutAction(), new CreatePaymentMeansForPlayerAction()
                    }), new ActionSeparator(),
                    new VerifyPlayerDataAction(false), new MarkPlayerAsTrustedForPlayerAction(), new MarkPlayerAsUntrustedForPlayerAction(), new IncludeToPlayerGroupsForPlayerAction(), new ExcludeFromPlayerGroupsForPlayerAction(), new SetPlayerAliasAction(), new ActionSeparator(),
                    new LockPlayerForPlayerAction(), new RestrictPlayerForPlayerAction(), new UnlockPlayerForPlayerAction(), new DeclineOnPlayerDepositsForPlayerAction(), new DeclineOffPlayerDepositsForPlayerAction(), new AllowPlayerChatAction(), new DisallowPlayerChatAction(), new ViewChatHistoryForPlayerAction(), new ActionSeparator(),
                    new AddCommentAction(),  new AuthorizationViaPlayerAction(), new ResetPlayerPasswordAction()
                };
            }
        }
    }
}
