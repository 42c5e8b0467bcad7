/*
 * Builds the "Cashier" folder. Its first child is a nested "Settings" folder of nine settings
 * descriptors, followed by twenty-four report descriptors for cashier history, adjustments and
 * payments. The whole tree is built in the constructor and passed to the ReportFolder base, so
 * each CashierFolder instance holds its own new descriptor objects. Array order is the order the
 * children are handed to the base, and moving an entry changes that sequence.
 */
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Cashier
{
    public class CashierFolder : ReportFolder
    {
        /// <summary>
        /// The outer array mixes a ReportFolder with descriptors, which works because both are
        /// passed as ITreeConfigReportItem.
        /// </summary>
        public CashierFolder()
            : base("Cashier",
                new ITreeConfigReportItem[]
                {
                    new ReportFolder(
                        "Settings",
                        new ITreeConfigReportItem[]
                        {
                            new PaymentSystemSettingsDescriptor(),
                            new TransactionFeeFromPlayersDescriptor(),
                            new DepositLimitsDescriptor(),
                            new DepositPageSettingsDescriptor(),
                            new CashoutLimitsDescriptor(),
                            new CashoutPageSettingsDescriptor(),
                            new CurrencyExchangeRateDescriptor(),
                            new WalletExchangeSettingsDescriptor(),
                            new TransferLimitsDescriptor()
                        }),
                    new AccCashoutDescriptor(),
                    new DepositDescriptor(),
                    new CreditBackDescriptor(),
                    new ExportWithdrawalsDescriptor(),
                    new ChargeBackDescriptor(),
                    new PlayerToPlayerTransferDescriptor(),
                    new AccBalanceAdjustmentDescriptor(),
                    new PlayerRevenuePaymentDescriptor(),
                    new AccBonusAdjustmentsDescriptor(),
                    new GameBonusDescriptor(),
                    new TournamentMoneyAdjustmentsDescriptor(),
                    new TransfersToPlayerDescriptor(),
                    new TransfersToAgentDescriptor(),
                    new AgentAdjustmentDescriptor(),
                    new AgentPaymentDescriptor(),
                    new AgentAdjustmentRevenueDescriptor(),
                    new AffCashierPaymentsDescriptor(),
                    new AccAffAdjustmentDescriptor(),
                    new SimulatorStrategyAdjustmentsDescriptor(),
                    new TransactionDescriptor(),
                    new PaymentMeansDescriptor(),
                    new CurrencyExchangeDescriptor(),
                    new GameBonusExchangeDescriptor(),
                    new DataImportBatchDescriptor()
                })
        {
        }
    }
}
