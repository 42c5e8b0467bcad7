/*
 * Shows the same transfer rows from a single player's side. It inherits all data and conversion
 * from BLPlayerToPlayerTransfer and changes only the default explorer and the column order. Both
 * depend on the base constructor having filled type and senderRecipient, which happens only when
 * the transport carries a direction type.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters.Initiator;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.TransportLayer;
using BLBaseGUID = Com.Torsatra.ServiceManager.BizLogic.BLBaseGUID;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.P2PTransfers.PlayerToPlayerTransfer
{
    [ClassVersion("1.3")]
    internal class BLPlayerToPlayerTransferForPlayer : BLPlayerToPlayerTransfer
    {
        #region Constructors

        protected BLPlayerToPlayerTransferForPlayer(TPlayerToPlayerTransfer transport, IServer server)
            : base(transport, server)
        {
        }

        protected BLPlayerToPlayerTransferForPlayer()
        {
        }

        #endregion

        #region Overrides

        public override string DefaultExplorer
        {
            // Points at the combined column, which holds the sender or the recipient as chosen
            // from the direction type.
            get { return "SenderRecipientLogin"; }
        }

        public override string[] GetOrderProperties()
        {
            return new[]
            {
                "Date", "SenderRecipientLogin", "Type", "Amount", "Status", "Description", "FinalizationDate"
            };
        }

        #endregion
    }
}
