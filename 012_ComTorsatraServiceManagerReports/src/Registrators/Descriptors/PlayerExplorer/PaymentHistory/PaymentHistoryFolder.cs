using System;
using System.Collections.Generic;
using System.Windows;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Cashier.TM_Adjustments;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts.ViewPaymentMean;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.ChargeBacks;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.BonusHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.BonusRewards;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.BonusRewards.Unseal;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.PromotionUsages;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Purchases;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Transfers.TransfersFromAgent;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.BonusAdjustment;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.CashAdjustments;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.Cashouts;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.ChargeBacks;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.CreditBacks;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.CurrencyExchanges;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.Deposits;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.GameBonusExchanges;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.DetailedTransactionHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.P2PTransfers.PlayerToPlayerTransfer;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PaymentMeans;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Referring.RevenuePayments;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Global = Com.Torsatra.ServiceManager.Reports.Reports.Global;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer.PaymentHistory
{
    /// <summary>
    /// Top-level "Payment history" folder of the player explorer. It groups every per-player
    /// payment report under one node.
    /// </summary>
    public class PaymentHistoryFolder : ReportFolder
    {
        /// <summary>
        /// The reports are handed to the base in the array order written here. Inserting or moving
        /// an entry changes that sequence, so place new reports deliberately.
        /// </summary>
        public PaymentHistoryFolder() : base("Payment history", new ITreeConfigReportItem[]
        {
            new PlayerDepositDescriptor(),
            new PlayerCreditBacksDescriptor(),
            new PlayerChargeBackDescriptor(),
            new PlayerPaymentMeansDescriptor(),
            new PlayerCashAdjustmentDescriptor(),
            new PlayerBonusAdjustmentDescriptor(),
            new GameBonusForPlayerDescriptor(),
            new ContestForPlayerDescriptor(),
            new PromoUsageForPlayerDescriptor(),
            new PromoBonusForPlayerDescriptor(),
            new PlayerCashoutsDescriptor(),
            new TransfersToPlayerForPlayerDescriptor(),
            new PlayerTournamentMoneyAdjustmentDescriptor(),
            new PlayerToPlayerTransferForPlayerDescriptor(),
            new DetailedTransactionHistoryDescriptor(),
            new PlayerRevenuePaymentForPlayersDescriptor(),
            new CurrencyExchangeForPlayerDescriptor(),
            new GameBonusExchangeForPlayerDescriptor(),
            new PurchasesDescriptor(),
        })
        {
        }
    }

    /// <summary>
    /// Report of BM adjustments on a player account. It has no actions, so it is view-only from
    /// this folder.
    /// </summary>
    public class PlayerBonusAdjustmentDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            get
            {
                return "BM adjustments";
            }
        }

        public override MethodId LoadingMethodId
        {
            get
            {
                return MethodIdCM.GET_ACC_BONUS_ADJUSTMENTS;
            }
        }

        public override Type TargetObjectType
        {
            get
            {
                return typeof(BLPlayerBonusAdjustment);
            }
        }

        public override Type FilterReportType
        {
            get
            {
                // This is the same filter type the cash adjustments report uses. Any change to
                // BLPlayerCashAdjustmentFilter affects both reports.
                return typeof(BLPlayerCashAdjustmentFilter);
            }
        }

        public override PermissionsInfo PermissionsInfo
        {
            get
            {
                // Each getter call creates a new PermissionsInfo from this text. The text must
                // stay exactly as written for the permission to keep pointing at this report.
                return new PermissionsInfo("Player BM adjustments (Player Explorer)");
            }
        }
    }

    /// <summary>
    /// Report of cash balance adjustments on a player account. It is view-only, with no action
    /// tree.
    /// </summary>
    public class PlayerCashAdjustmentDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            get
            {
                return "Cash adjustments";
            }
        }

        public override MethodId LoadingMethodId
        {
            get
            {
                return MethodIdCM.GET_ACC_BALANCE_ADJUSTMENT;
            }
        }

        public override Type TargetObjectType
        {
            get
            {
                return typeof(BLPlayerCashAdjustment);
            }
        }

        public override Type FilterReportType
        {
            get
            {
                return typeof(BLPlayerCashAdjustmentFilter);
            }
        }

        public override PermissionsInfo PermissionsInfo
        {
            get
            {
                return new PermissionsInfo("Player cash adjustments (Player Explorer)");
            }
        }
    }

    /// <summary>
    /// Report of the player's cashout requests. Its record and filter types come through the Global
    /// alias, not from the player cashier namespace.
    /// </summary>
    public class PlayerCashoutsDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            get
            {
                return "Cashouts";
            }
        }

        public override MethodId LoadingMethodId
        {
            get
            {
                return MethodIdCM.GET_PLAYER_CASHOUTS;
            }
        }

        public override Type TargetObjectType
        {
            get
            {
                return typeof(Global.Cashier.History.Cashouts.BLPlayerCashoutRequest);
            }
        }

        public override Type FilterReportType
        {
            get
            {
                return typeof(Global.Cashier.History.Cashouts.PlayerCashoutFilter);
            }
        }

        public override PermissionsInfo PermissionsInfo
        {
            get
            {
                return new PermissionsInfo("Player cashouts (Player Explorer)");
            }
        }

        /// <summary>
        /// The default action is approve, and it is also the first entry of the action tree below.
        /// If approve is removed from the tree, the default points at an action the menu no longer
        /// lists.
        /// </summary>
        public override Type DefaultActionType
        {
            get
            {
                return typeof(Global.Cashier.History.Cashouts.ApprovePlayerCashoutAction);
            }
        }

        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                // A new array is built on every read, so callers never share or mutate one list.
                // Approve and reverse come first, and viewing the payment means comes last.
                return new ITreeConfigActionItem[]
                {
                    new Global.Cashier.History.Cashouts.ApprovePlayerCashoutAction(),
                    new Global.Cashier.History.Cashouts.ReversePlayerCashoutAction(),
                    new ViewPaymentMeansForPlayerAction(),
                };
            }
        }
    }

    /// <summary>
    /// Report of chargebacks raised against the player. Its only action opens the payment means
    /// behind a chargeback.
    /// </summary>
    public class PlayerChargeBackDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            get
            {
                return "Chargebacks";
            }
        }

        public override MethodId LoadingMethodId
        {
            get
            {
                return MethodIdCM.GET_PLAYER_CHARGEBACKS;
            }
        }

        public override Type TargetObjectType
        {
            get
            {
                return typeof(BLPlayerChargeBack);
            }
        }

        public override Type FilterReportType
        {
            get
            {
                return typeof(BLPlayerChargebackFilter);
            }
        }

        public override PermissionsInfo PermissionsInfo
        {
            get
            {
                return new PermissionsInfo("Player chargebacks (Player Explorer)");
            }
        }

        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                // This uses the chargeback-specific view action, not the general
                // ViewPaymentMeansForPlayerAction used for cashouts, so the action matches the
                // chargeback record type.
                return new ITreeConfigActionItem[]
                {
					new ViewPaymentMeansForPlayerChargeBackAction(),
                };
            }
        }
    }

    /// <summary>
    /// The class name says credit backs, but the report is titled and loaded as withdrawals. The
    /// title, method id and permission text all use "withdrawals", and only the type names keep
    /// "CreditBacks".
    /// </summary>
    public class PlayerCreditBacksDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            get
            {
                return "Withdrawals";
            }
        }

        public override MethodId LoadingMethodId
        {
            get
            {
                return MethodIdCM.GET_PLAYER_WITHDRAWALS;
            }
        }

        public override Type TargetObjectType
        {
            get
            {
                return typeof(BLPlayerCreditBacks);
            }
        }

        public override Type FilterReportType
        {
            get
            {
                return typeof(BLPlayerCreditBacksFilter);
            }
        }

        public override PermissionsInfo PermissionsInfo
        {
            get
            {
                return new PermissionsInfo("Player withdrawals (Player Explorer)");
            }
        }

        public override Type DefaultActionType
        {
            get
            {
                // Manual approve is the default. Deposits use the same default and the same
                // approve/decline/restart set, so a change to these shared Common actions affects
                // both reports.
                return typeof(Global.Cashier.History.Common.ManualApproveForPlayerAction);
            }
        }

        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                // The separator keeps the state-changing actions (approve, decline, restart) apart
                // from the read-only view of the payment means.
                return new ITreeConfigActionItem[]
                {
                    new Global.Cashier.History.Common.ManualApproveForPlayerAction(),
                    new Global.Cashier.History.Common.ManualDeclineForPlayerAction(),
                    new Global.Cashier.History.Common.RestartTransactionForPlayerAction(),
                    new ActionSeparator(),
                    new Global.Cashier.History.Common.ViewPaymentMeansPlayerAction(),
                };
            }
        }
    }

    /// <summary>
    /// Report of the player's deposits. It is the only report here that offers marking a payment as
    /// fraud.
    /// </summary>
    public class PlayerDepositDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            get
            {
                return "Deposits";
            }
        }

        public override MethodId LoadingMethodId
        {
            get
            {
                return MethodIdCM.GET_PLAYER_DEPOSITS;
            }
        }

        public override Type TargetObjectType
        {
            get
            {
                return typeof(BLPlayerDeposit);
            }
        }

        public override Type FilterReportType
        {
            get
            {
                return typeof(BLPlayerDepositFilter);
            }
        }

        public override PermissionsInfo PermissionsInfo
        {
            get
            {
                return new PermissionsInfo("Player deposits (Player Explorer)");
            }
        }

        public override Type DefaultActionType
        {
            get
            {
                // Manual approve is the default even though it is not the first item in the tree
                // below; the fraud action is listed first. The default and the list order are set
                // separately.
                return typeof(Global.Cashier.History.Common.ManualApproveForPlayerAction);
            }
        }

        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                // The fraud action comes first, then the same approve/decline/restart/view set as
                // withdrawals.
                return new ITreeConfigActionItem[]
                {
                    new MarkAsFraudPlayerPaymentAction(),
                    new Global.Cashier.History.Common.ManualApproveForPlayerAction(),
                    new Global.Cashier.History.Common.ManualDeclineForPlayerAction(),
                    new Global.Cashier.History.Common.RestartTransactionForPlayerAction(),
                    new ActionSeparator(),
                    new Global.Cashier.History.Common.ViewPaymentMeansPlayerAction(),
                };
            }
        }
    }

    /// <summary>
    /// List of the player's payment means. These actions work on the means themselves, not on
    /// transactions.
    /// </summary>
    public class PlayerPaymentMeansDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            get
            {
                return "Payment means";
            }
        }

        public override MethodId LoadingMethodId
        {
            get
            {
                return MethodIdCM.GET_PLAYERS_PAYMENT_MEANS_LIST;
            }
        }

        public override Type TargetObjectType
        {
            get
            {
                return typeof(BLPlayerPaymentMeansListItem);
            }
        }

        public override Type FilterReportType
        {
            get
            {
                return typeof(BLPlayerPaymentMeansFilter);
            }
        }

        public override PermissionsInfo PermissionsInfo
        {
            get
            {
                return new PermissionsInfo("Payment means (Player Explorer)");
            }
        }

        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                // Opening a payment means is separated from the two status changes, which mark the
                // means active or deleted. Both status actions come from the cashout
                // view-payment-mean namespace.
                return new ITreeConfigActionItem[]
                {
                    new Global.Cashier.PaymentMeans.OpenPaymentMeansPlayerAction(),
                    new ActionSeparator(),
                    new Global.Cashier.History.Cashouts.ViewPaymentMean.MarkPaymentMeansAsActivePlayerAction(),
                    new Global.Cashier.History.Cashouts.ViewPaymentMean.MarkPaymentMeansAsDeletedPlayerAction(),
                };
            }
        }
    }

    /// <summary>
    /// Report of P2P revenue payments to the player. It is view-only.
    /// </summary>
    public class PlayerRevenuePaymentForPlayersDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            get
            {
                return "P2P revenue payments";
            }
        }

        public override MethodId LoadingMethodId
        {
            get
            {
                return MethodIdCM.GET_P2_P_REVENUE_PAYMENTS;
            }
        }

        public override Type TargetObjectType
        {
            get
            {
                return typeof(BLPlayerRevenuePayment);
            }
        }

        public override Type FilterReportType
        {
            get
            {
                return typeof(BLPlayerRevenuePaymentFilter);
            }
        }

        public override PermissionsInfo PermissionsInfo
        {
            get
            {
                return new PermissionsInfo("P2P revenue payments (Player Explorer)");
            }
        }
    }

    /// <summary>
    /// Report of player-to-player transfers involving the selected player. Approve is the default
    /// action.
    /// </summary>
    public class PlayerToPlayerTransferForPlayerDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            get
            {
                return "P2P transfers";
            }
        }

        public override MethodId LoadingMethodId
        {
            get
            {
                return MethodIdCM.GET_TRANSFERS_FOR_SELECTED_PLAYERS;
            }
        }

        public override Type TargetObjectType
        {
            get
            {
                return typeof(BLPlayerToPlayerTransferForPlayer);
            }
        }

        public override Type FilterReportType
        {
            get
            {
                return typeof(BLPlayerToPlayerTransferForPlayerFilter);
            }
        }

        public override PermissionsInfo PermissionsInfo
        {
            get
            {
                return new PermissionsInfo("P2P transfers (Player Explorer)");
            }
        }

        public override Type DefaultActionType
        {
            get
            {
                return typeof(ApproveP2PTransferForPlayerAction);
            }
        }

        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                // Cancel sits after a separator, away from approve, so it is not next to the
                // default action.
                return new ITreeConfigActionItem[]
                {
                    new ApproveP2PTransferForPlayerAction(),
                    new ActionSeparator(),
                    new CancelP2PTransferForPlayerAction(),
                };
            }
        }
    }

    /// <summary>
    /// Report of tournament money (TM) adjustments for the player. It is view-only.
    /// </summary>
    public class PlayerTournamentMoneyAdjustmentDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            get
            {
                return "TM adjustments";
            }
        }

        public override MethodId LoadingMethodId
        {
            get
            {
                return MethodIdCM.GET_TOURNAMENT_MONEY_ADJUSTMENTS;
            }
        }

        public override Type TargetObjectType
        {
            get
            {
                return typeof(BLPlayerTournamentMoneyAdjustment);
            }
        }

        public override Type FilterReportType
        {
            get
            {
                return typeof(BLPlayerTournamentMoneyAdjustmentFilter);
            }
        }

        public override PermissionsInfo PermissionsInfo
        {
            get
            {
                return new PermissionsInfo("TM adjustments (Player Explorer)");
            }
        }
    }

    /// <summary>
    /// Report of the player's promotion bonus rewards. It is the only report in this folder that
    /// has a nested child report.
    /// </summary>
    public class PromoBonusForPlayerDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            get
            {
                return "Bonus rewards";
            }
        }

        public override MethodId LoadingMethodId
        {
            get
            {
                return MethodIdCM.GET_PROMOTIONS_BONUS_REWARDS;
            }
        }

        public override Type TargetObjectType
        {
            get
            {
                return typeof(BLPromoBonusForPlayer);
            }
        }

        public override Type FilterReportType
        {
            get
            {
                return typeof(BLPromotionsBonusRewardsForPlayerFilter);
            }
        }

        public override PermissionsInfo PermissionsInfo
        {
            get
            {
                return new PermissionsInfo("Bonus rewards list (Player Explorer)");
            }
        }

        /// <summary>
        /// The bonus history report is nested under bonus rewards, and it is not listed in the
        /// folder's own array. A new array is returned on each read.
        /// </summary>
        public override ICollection<ITreeConfigReportItem> ReportTree
        {
            get
            {
                return new ITreeConfigReportItem[]
                {
                    new PromoBonusHistoryRecordForPlayerDescriptor(),
                };
            }
        }

        public override Type DefaultActionType
        {
            get
            {
                // Release of a locked bonus is the default, although the tree lists the open/view
                // actions first.
                return typeof(ReleasePlayerLockedBonusAction);
            }
        }

        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                // This text must stay identical to the permission of
                // PromoBonusHistoryRecordForPlayerDescriptor, so the view action and the nested
                // report refer to the same permission. The actions after the separator change
                // bonus state: release, cancel, mark as fraud, unseal.
                return new ITreeConfigActionItem[]
                {
                    new OpenPromotionAction(),
                    new OpenPromoBonusAction(),
                    new ViewPromoBonusHistoryAction("Bonus history (Player Explorer)"),
                    new ActionSeparator(),
                    new ReleasePlayerLockedBonusAction(),
                    new CancelPlayerLockedBonusAction(),
                    new MarkAsFraudPlayerLockedBonusAction(),
                    new UnsealRandomPrizeAction(),
                };
            }
        }
    }

    /// <summary>
    /// Bonus history for the player, reached as a child of bonus rewards. It only opens the related
    /// promotion or bonus.
    /// </summary>
    public class PromoBonusHistoryRecordForPlayerDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            get
            {
                return "Bonus history";
            }
        }

        public override MethodId LoadingMethodId
        {
            get
            {
                return MethodIdCM.GET_PROMOTIONS_BONUS_HISTORY;
            }
        }

        public override Type TargetObjectType
        {
            get
            {
                return typeof(BLPromoBonusHistoryForPlayer);
            }
        }

        public override Type FilterReportType
        {
            get
            {
                return typeof(BLPromotionsBonusHistoryForPlayerFilter);
            }
        }

        public override PermissionsInfo PermissionsInfo
        {
            get
            {
                return new PermissionsInfo("Bonus history (Player Explorer)");
            }
        }

        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                return new ITreeConfigActionItem[]
                {
                    new OpenPromotionAction(),
                    new OpenPromoBonusAction(),
                };
            }
        }
    }

    /// <summary>
    /// Report of promotion usages by the player. Approve is the default action.
    /// </summary>
    public class PromoUsageForPlayerDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            get
            {
                return "Promotion usages";
            }
        }

        public override MethodId LoadingMethodId
        {
            get
            {
                return MethodIdCM.GET_PROMOTIONS_USAGES;
            }
        }

        public override Type TargetObjectType
        {
            get
            {
                return typeof(BLPromoUsage);
            }
        }

        public override Type FilterReportType
        {
            get
            {
                return typeof(BLPromotionsUsagesForPlayerFilter);
            }
        }

        public override PermissionsInfo PermissionsInfo
        {
            get
            {
                return new PermissionsInfo("Promotion usages by player (Player Explorer)");
            }
        }

        public override Type DefaultActionType
        {
            get
            {
                return typeof(ApprovePlayerPromoUsageAction);
            }
        }

        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                // This text must match the permission string of PromoBonusForPlayerDescriptor,
                // which is the report this action opens. Approve and decline are grouped after the
                // separator.
                return new ITreeConfigActionItem[]
                {
                    new OpenPromotionAction(),
                    new ViewPromoUsageBonusesAction("Bonus rewards list (Player Explorer)"),
                    new ActionSeparator(),
                    new ApprovePlayerPromoUsageAction(),
                    new DeclinePlayerPromoUsageAction(),
                };
            }
        }
    }

    /// <summary>
    /// List of the player's shop purchases. It is view-only and uses a player-specific filter over
    /// the purchase report type.
    /// </summary>
    public class PurchasesDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            get
            {
                return "Purchases";
            }
        }

        public override MethodId LoadingMethodId
        {
            get
            {
                return MethodIdCM.GET_PURCHASES_LIST;
            }
        }

        public override Type TargetObjectType
        {
            get
            {
                return typeof(PurchaseReport);
            }
        }

        public override Type FilterReportType
        {
            get
            {
                return typeof(PurchaseReportPlayerFilter);
            }
        }

        public override PermissionsInfo PermissionsInfo
        {
            get
            {
                return new PermissionsInfo("Purchases list (Player Explorer)");
            }
        }
    }

    /// <summary>
    /// The class name says transfers to player, while the title says transfers from agent. Both
    /// describe agent-to-player transfers, loaded with GET_AGENT_TO_PLAYER_TRANSFERS. It is
    /// view-only.
    /// </summary>
    public class TransfersToPlayerForPlayerDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            get
            {
                return "Transfers from agent";
            }
        }

        public override MethodId LoadingMethodId
        {
            get
            {
                return MethodIdCM.GET_AGENT_TO_PLAYER_TRANSFERS;
            }
        }

        public override Type TargetObjectType
        {
            get
            {
                return typeof(BLTransfersToPlayerForPlayer);
            }
        }

        public override Type FilterReportType
        {
            get
            {
                return typeof(BLTransfersToPlayerForPlayerFilter);
            }
        }

        public override PermissionsInfo PermissionsInfo
        {
            get
            {
                return new PermissionsInfo("Transfers to player from agent (Player Explorer)");
            }
        }
    }
}
