/*
 * Server Explorer action on selected poker table group history rows that opens the chat-message
 * flow for the open rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.TablesHistory;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.SendChatMessage
{
    internal class SendChatMessageTableAction : MultiSelectionReportAction
    {
        public override string GetCaption()
        {
            return "Send message to chat";
        }

        protected override string Permission => "Send message to tables chat (Server Explorer)";

        /// <summary>
        /// With several rows, every row must be a PokerTableGroupHistoryReport and at least one
        /// must still have FinishDate at DateTime.MinValue. A single row is cast directly and must
        /// have that FinishDate.
        /// </summary>
        protected override bool CheckState(IList<BLBase> selectedObjects)
        {
            if (selectedObjects.Count > 1)
                return selectedObjects.All(obj => obj is PokerTableGroupHistoryReport) &&
                       selectedObjects.Any(obj => ((PokerTableGroupHistoryReport)obj).FinishDate == DateTime.MinValue);

            return selectedObjects.Cast<PokerTableGroupHistoryReport>().First().FinishDate == DateTime.MinValue;
        }

        protected override void Execute(IList<BLBase> selectedObjects, IServer server)
        {
            // Only rows with IsOpened are passed to SendChatMessageActionLogic; the others in a
            // mixed selection are dropped.
            var history = selectedObjects
                .Select(obj => (PokerTableGroupHistoryReport) obj)
                .Where(item => item.IsOpened)
                .ToList();
            new SendChatMessageActionLogic(history, server).Call();
        }
    }
}
