/*
 * Base for single-selection actions that open poker chat history; it fixes the caption and the
 * permission name the action declares.
 */
using System.Windows;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.ChatHistory
{
    internal abstract class BaseViewPokerChatHistoryAction : SingleSelectionAction
    {
        public override string GetCaption() => "View chat history";

        protected override string Permission => "View poker chat history";
    }
}
