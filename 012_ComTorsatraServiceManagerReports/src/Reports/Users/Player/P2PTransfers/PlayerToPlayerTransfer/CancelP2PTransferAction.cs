/*
 * Cancel action for a transfer in the common report: it passes false to the shared approve/cancel
 * base and sets only its caption and the permission it requires.
 */
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.P2PTransfers.PlayerToPlayerTransfer
{
    internal class CancelP2PTransferAction : ApproveCancelP2PTransferAction
    {
        public CancelP2PTransferAction() : base(false)
        {
        }

        public override string GetCaption()
        {
            return "Cancel transfer";
        }
        
        protected override string Permission
        {
            get { return "Cancel P2P transfer (Server Explorer)"; }
        }
    }
}
