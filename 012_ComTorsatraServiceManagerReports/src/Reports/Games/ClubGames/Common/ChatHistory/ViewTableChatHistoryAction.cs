/*
 * Two actions open the table chat window for cash-table rows: one for table and session reports,
 * one for individual hands. CheckState finds the row's wallet id by matching its concrete type. It
 * enables the action only when that wallet's attribute has the External flag. Execute matches the
 * same types to pick the table id, the display name and, for hands, the hand number, then hands
 * them to TableChatHistoryActionLogic. Any other type throws TorsatraException in both methods, so
 * a new report type must be added to both switches of its action.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Fraud.SuspiciousHands;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Fraud.SuspiciousSessions;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.GameStatisticsHandHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.PokerGameSessions;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.TablesHistory;
using Com.Torsatra.ServiceManager.General;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.ChatHistory
{
    internal class ViewTableChatHistoryAction : BaseViewPokerChatHistoryAction
    {
        /// <summary>
        /// HasFlag lets a wallet whose attribute combines External with other flags still qualify.
        /// The tournament actions instead test membership in WalletAttributes.General.
        /// </summary>
        protected override bool CheckState(BLBase selectedObject)
        {
            BLBaseGUID walletId;
            // This case list must match the one in Execute. A type added to only one of the two
            // switches throws in whichever method lacks it.
            switch (selectedObject)
            {
                case PokerTableGroupHistoryReport pokerTableGroupHistoryReport:
                    walletId = pokerTableGroupHistoryReport.WalletId;
                    break;
                case PokerGroupGameSessionReport sessionReport:
                    walletId = sessionReport.WalletId;
                    break;
                case SuspiciousPokerGameSessionReport report:
                    walletId = report.WalletId;
                    break;
                default:
                    throw new TorsatraException($"Unsupported type: {selectedObject.GetType()}");
            }

            // The lookup uses the row's own server, so rows from different servers read their own
            // cached wallet types.
            var walletType = SessionDataCache.Instance[selectedObject.Server].GetWalletType(walletId);
            
            return walletType.WalletAttribute.HasFlag(WalletAttribute.External);
        }

        protected override void Execute(BLBase selectedObject)
        {
            string tableName;
            BLBaseGUID tableId;

            switch (selectedObject)
            {
                // A table group report is the table itself, so its own Guid and Name are used.
                case PokerTableGroupHistoryReport pokerTableGroupHistoryReport:
                    tableName = pokerTableGroupHistoryReport.Name;
                    tableId = pokerTableGroupHistoryReport.Guid;
                    break;
                // Session reports name the table through EnvironmentName, not a TableName
                // property.
                case PokerGroupGameSessionReport sessionReport:
                    tableId = sessionReport.TableId;
                    tableName = sessionReport.EnvironmentName;
                    break;
                case SuspiciousPokerGameSessionReport report:
                    tableId = report.TableId;
                    tableName = report.TableName;
                    break;
                default:
                    throw new TorsatraException($"Unsupported type: {selectedObject.GetType()}");
            }

            // No hand number is passed, so the view model receives null.
            new TableChatHistoryActionLogic(tableId, tableName, selectedObject.Server).Call();
        }
    }

    internal class ViewTableHandChatHistoryAction : BaseViewPokerChatHistoryAction
    {
        /// <summary>
        /// Applies the same External wallet rule as the table action, here to hand rows.
        /// </summary>
        protected override bool CheckState(BLBase selectedObject)
        {
            BLBaseGUID walletId;
            switch (selectedObject)
            {
                case BLPokerHand pokerHand:
                    walletId = pokerHand.WalletId;
                    break;
                case PokerGameStatisticsHandHistoryReport report:
                    walletId = report.WalletId;
                    break;
                case SuspiciousPokerHandReport report:
                    walletId = report.WalletId;
                    break;
                default:
                    throw new TorsatraException($"Unsupported type: {selectedObject.GetType()}");
            }

            var walletType = SessionDataCache.Instance[selectedObject.Server].GetWalletType(walletId);

            return walletType.WalletAttribute.HasFlag(WalletAttribute.External);
        }

        protected override void Execute(BLBase selectedObject)
        {
            string tableName;
            BLBaseGUID tableId;
            // Non-nullable because each handled type supplies a number. It widens to long? when
            // passed on.
            long handNumber;

            switch (selectedObject)
            {
                case BLPokerHand pokerHand:
                    tableName = pokerHand.TableName;
                    tableId = pokerHand.TableId;
                    handNumber = pokerHand.HandNumber;
                    break;
                case PokerGameStatisticsHandHistoryReport report:
                    tableName = report.TableName;
                    tableId = report.TableId;
                    handNumber = report.HandNumber;
                    break;
                case SuspiciousPokerHandReport report:
                    tableName = report.TableName;
                    tableId = report.TableId;
                    handNumber = report.HandNumber;
                    break;
                default:
                    throw new TorsatraException($"Unsupported type: {selectedObject.GetType()}");
            }

            // Passing the hand number selects the four-argument constructor, so the view model
            // receives that hand.
            new TableChatHistoryActionLogic(tableId, handNumber, tableName, selectedObject.Server).Call();
        }
    }
}
