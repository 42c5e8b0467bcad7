/*
 * A single-selection action that opens the editor for the common P2P referring settings. It uses
 * the selected object's server and passes no player.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Registrators;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.P2PReferringSettings
{
    internal class PlayerToPlayerReferringSettingsAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Edit P2P referring settings";
        }

        protected override string Permission
        {
            get { return "Edit P2P referring settings (Server Explorer)"; }
        }

        /// <summary>
        /// Uses the server-only constructor, so playerId stays null and the common load and save
        /// paths run.
        /// </summary>
        protected override void Execute(BLBase selectedObject)
        {
            new PlayerReferringSettingsActionLogic(selectedObject.Server).Call();
        }
    }
}
