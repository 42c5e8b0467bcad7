/*
 * Tournament Explorer action that sends one chat message to the selected poker tournament tables
 * through SendChatMessageToTournamentTableActionLogic.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.SendChatMessage
{
    class SendChatMessageTournamentTableAction : MultiSelectionReportAction
    {
        public override string GetCaption()
        {
            return "Send message to chat";
        }

        protected override string Permission => "Send message to tournament tables chat (Tournament Explorer)";

        /// <summary>
        /// Enabled when at least one selected table still has FinishDate at DateTime.MinValue.
        /// </summary>
        protected override bool CheckState(IList<BLBase> selectedObjects)
        {
            var tables = selectedObjects.Cast<BLBasePokerTournamentTable>();
            return tables.Any(table => table.FinishDate == System.DateTime.MinValue);
        }

        protected override void Execute(IList<BLBase> selectedObjects, IServer server)
        {
            // All selected tables are passed on, including those whose FinishDate is set.
            var tables = selectedObjects.Cast<BLBasePokerTournamentTable>().ToList();
            new SendChatMessageToTournamentTableActionLogic(server).Call(tables);
        }
    }
}
