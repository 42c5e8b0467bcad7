/*
 * Two actions open the tournament chat window: one from a tournament history row and one from a
 * tournament hand. Both enable themselves only when the wallet's attribute is in
 * WalletAttributes.General, looked up through the session cache for the row's server. The hand
 * action reads the type and name from the controller's root object, which must be a tournament
 * history. It passes the hand number and table name so the window opens with them selected. Its
 * single-argument Execute does nothing.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.ChatHistory
{
    internal class ViewPokerTournamentChatHistoryAction : BaseViewPokerChatHistoryAction
    {
        protected override bool CheckState(BLBase selectedObject)
        {
            var history = (ITournamentHistory)selectedObject;
            // The wallet type comes from the cached session data for the history's own server.
            var walletType = SessionDataCache.Instance[history.Server].GetWalletType(history.WalletId);

            return WalletAttributes.General.Contains(walletType.WalletAttribute);
        }

        protected override void Execute(BLBase selectedObject)
        {
            new TournamentChatHistoryActionLogic((ITournamentHistory)selectedObject).Call();
        }
    }

    internal class ViewPokerTournamentHandChatHistoryAction : BaseViewPokerChatHistoryAction
    {
        protected override bool CheckState(BLBase selectedObject)
        {
            var hand = (BLBasePokerTournamentHand)selectedObject;
            var walletType = SessionDataCache.Instance[selectedObject.Server].GetWalletType(hand.WalletId);

            return WalletAttributes.General.Contains(walletType.WalletAttribute);
        }

        /// <summary>
        /// The hand carries only its tournament id, so the type and name come from the root
        /// tournament history.
        /// </summary>
        protected override void Execute(BLBase selectedObject, IController controller)
        {
            var editor = (ITournamentHistory)controller.GetRootObject();
            var tourneyType = editor.TourneyType;
            var tournamentName = editor.Name;
            var hand = (BLBasePokerTournamentHand)selectedObject;
            var handNumber = hand.HandNumber;
            new TournamentChatHistoryActionLogic(hand.TournamentId, tourneyType, handNumber, tournamentName,
                    selectedObject.Server)
                .CallWithSelectedTableName(hand.TableName);
        }

        /// <summary>
        /// Does nothing; the work is in the overload that receives the controller.
        /// </summary>
        protected override void Execute(BLBase selectedObject)
        {
            // ignored
        }
    }
}
