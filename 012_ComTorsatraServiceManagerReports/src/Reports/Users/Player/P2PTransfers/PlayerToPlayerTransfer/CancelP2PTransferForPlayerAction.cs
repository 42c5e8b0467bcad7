/*
 * Same cancel action for the player-level report, differing from CancelP2PTransferAction only in
 * the permission name it requires.
 */
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.P2PTransfers.PlayerToPlayerTransfer
{
    internal class CancelP2PTransferForPlayerAction : CancelP2PTransferAction
    {
        protected override string Permission
        {
            get { return "Cancel P2P transfer (Player Explorer)"; }
        }
    }
}
