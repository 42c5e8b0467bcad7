/*
 * Adds a "Send mail" action for one selected player group, guarded by the "Send mail to players"
 * permission, that starts the group mailing logic.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.SendMail
{
    internal class SendMailByPlayerGroupsAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Send mail";
        }

        protected override string Permission => "Send mail to players";

        /// <summary>
        /// Enabled only for groups that include at least one player; a group with a TotalIncluded
        /// of 0 leaves the action disabled.
        /// </summary>
        protected override bool CheckState(BLBase selectedObject)
        {
            return ((BLPlayerGroupListItem)selectedObject).TotalIncluded > 0;
        }

        protected override void Execute(BLBase selectedObject)
        {
            new PlayersByGroupMailingListActionLogic(new BLMailingListByPlayerGroupFilter(
                    ((BLPlayerGroupListItem)selectedObject).Guid, selectedObject.Server), selectedObject.Server)
                .Call();
        }
    }
}
