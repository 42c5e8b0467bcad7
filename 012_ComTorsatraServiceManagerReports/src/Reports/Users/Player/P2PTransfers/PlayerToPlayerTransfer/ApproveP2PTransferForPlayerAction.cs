/*
 * Approve action for use from the player explorer. It only changes the permission name and
 * inherits all checks and behaviour from ApproveP2PTransferAction.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.ReportsBase;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.P2PTransfers.PlayerToPlayerTransfer
{
   internal class ApproveP2PTransferForPlayerAction : ApproveP2PTransferAction
   {
      protected override string Permission => "Approve P2P transfer (Player Explorer)";
   }
}
