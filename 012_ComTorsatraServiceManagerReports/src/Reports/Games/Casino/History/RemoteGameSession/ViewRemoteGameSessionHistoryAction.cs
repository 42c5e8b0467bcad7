/*
 * Context-menu action that opens the selected remote game session's history link with the system
 * URL handler, available only when the session carries such a link.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteGameSession
{
    internal class ViewRemoteGameSessionHistoryAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "View history";
        }

        protected override string Permission
        {
            get { return "View remote session history (Server Explorer)"; }
        }

        /// <summary>
        /// Casts without a type check, so the selection must be a BLRemoteGameSession; a null or
        /// empty HistoryUrl disables the action.
        /// </summary>
        protected override bool CheckState(BLBase selectedObject)
        {
            return !string.IsNullOrEmpty(((BLRemoteGameSession)selectedObject).HistoryUrl);
        }

        protected override void Execute(BLBase selectedObject)
        {
            SystemHelpers.OpenUrl(((BLRemoteGameSession)selectedObject).HistoryUrl);
        }
    }
}
