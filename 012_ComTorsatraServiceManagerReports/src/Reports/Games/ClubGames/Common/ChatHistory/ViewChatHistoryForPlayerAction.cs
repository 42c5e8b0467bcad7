/*
 * Opens the player chat window for a selected player summary row. It passes the row's account as
 * text and its guid, together with a chat service bound to that row's server.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;
using System;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.ChatHistory.View;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.ChatHistory
{
    internal class ViewChatHistoryForPlayerAction : BaseViewPokerChatHistoryAction
    {
        protected override void Execute(BLBase selectedObject)
        {
            // This cast throws InvalidCastException for any selected object that is not a
            // BLPlayerSummaryInfo.
            var bl = (BLPlayerSummaryInfo)selectedObject;
            var account = bl.Account.ToString();
            var window = new ViewChatHistoryForPlayerWindow(new ViewChatHistoryForPlayerViewModel(
                new ChatHistoryService(bl.Server), account,
                selectedObject.Guid));
            window.Show();
        }
    }
}
