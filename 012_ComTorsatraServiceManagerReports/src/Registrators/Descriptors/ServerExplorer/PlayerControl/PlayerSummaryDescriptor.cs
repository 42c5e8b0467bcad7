/*
 * Describes the players list report, which loads BLPlayerSummaryInfo rows through
 * GET_PLAYERS_SUMMARY_BY_FILTER with BLPlayerFilter. Its default action is OpenExplorerAction, a
 * type that is not among the listed actions. The action tree mixes plain actions, ActionSeparator
 * breaks and two ActionFolder groups, so it nests one level deep. Every read of ActionTree builds
 * the whole tree again with new action objects.
 */
using System;
using System.Collections.Generic;

using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.Adustment;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.PlayerAwards;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.PlayerNotificaiton;
using Com.Torsatra.ServiceManager.Reports.Reports.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Cashier.TM_Adjustments;
using Com.Torsatra.ServiceManager.Reports.Reports.Users;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.BonusAdjustment;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.CashAdjustments;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.ResetBalance.PlayMoney;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.ResetBalance.Tokens;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.LevelsControl.PlayerLevels;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.Device;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.LoginHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.PlayerGroups;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.Status;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Verification;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PlayerControl
{
    public class PlayerSummaryDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override String Title
        {
            get
            {
                return "Players list";
            }
        }

        public override MethodId LoadingMethodId
        {
            get
            {
                return MethodIdCM.GET_PLAYERS_SUMMARY_BY_FILTER;
            }
        }

        public override Type TargetObjectType
        {
            get
            {
                return typeof(BLPlayerSummaryInfo);
            }
        }

        public override Type FilterReportType
        {
            get
            {
                return typeof(BLPlayerFilter);
            }
        }

        public override PermissionsInfo PermissionsInfo
        {
            get
            {
                // Array overload with a single name identical to the title.
                return new PermissionsInfo(new String[] { "Players list" });
            }
        }

        public override Type DefaultActionType
        {
            get
            {
                // OpenExplorerAction is not among the ActionTree entries, so the default action is
                // set separately from the listed ones.
                return typeof(OpenExplorerAction);
            }
        }

        /// <summary>
        /// Each ActionFolder takes a label followed by its child actions. "Other promotions" holds
        /// two actions and "Mass adjustments" holds six: cash, bonus, tournament money, comp
        /// points, tokens and play money wallets. VerifyPlayerDataAction receives the named
        /// argument contextMenue set to true.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                // Twenty top-level entries in four groups divided by three ActionSeparator
                // entries. The first group is the notification action. The second is GiveBonus
                // with the two folders. The third holds verification, trust, group membership and
                // alias actions. The fourth holds lock, restrict, unlock, deposit decline and chat
                // permission actions.
                return new ITreeConfigActionItem[] {
                    new SendNotificationPlayerListAction(),
                    new ActionSeparator(),

                    new GiveBonusAction(),
                    new ActionFolder("Other promotions",
                        new AwardPlayerMultiAction(),
                        new AssignCompPointsLevelAction()
                    ),

                    new ActionFolder("Mass adjustments",
                        new CashMultiAdjustmentAction(),
                        new BonusMultiAdjustmentAction(),
                        new TournamentMoneyMultiAdjustmentAction(),
                        new AdjustmentCompPointsAction(),
                        new ResetTokensMultiAction(),
                        new ResetPlayMoneyWalletsMultiAction()
                    ),
                    new ActionSeparator(),

                    new VerifyPlayerDataAction(contextMenue: true),
                    new MarkPlayerAsTrustedAction(),
                    new MarkPlayerAsUntrustedAction(),
                    new IncludeToPlayerGroupsAction(),
                    new ExcludeFromPlayerGroupsAction(),
                    new SetAliasAction(),

                    new ActionSeparator(),
                    new LockPlayerAction(),
                    new RestrictPlayerAction(),
                    new UnlockPlayerAction(),
                    new DeclineOnPlayerDepositsAction(),
                    new DeclineOffPlayerDepositsAction(),
                    new AllowMultiPlayerChatAction(),
                    new DisallowMultiPlayerChatAction()
                };
            }
        }
    }
}
