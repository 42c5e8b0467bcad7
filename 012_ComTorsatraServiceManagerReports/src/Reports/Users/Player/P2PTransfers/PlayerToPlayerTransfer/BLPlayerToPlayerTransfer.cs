/*
 * Represents one peer-to-peer transfer row, built once from a TPlayerToPlayerTransfer transport
 * object. The constructor converts each transport field into a read-only field, resolving money,
 * dates, players and the dictionary-backed status and direction type through TLConverter. The
 * display properties only read those fields, and the three login properties wrap a player in a new
 * PlayerExplorerLink on each read. When the transport carries a direction type, the constructor
 * also picks whether the sender or the recipient fills the combined Sender/Recipient column. An
 * unknown type stops construction with an exception.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.TransportLayer;
using BLBaseGUID = Com.Torsatra.ServiceManager.BizLogic.BLBaseGUID;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.P2PTransfers.PlayerToPlayerTransfer
{
    [ClassVersion("1.2")]
    internal class BLPlayerToPlayerTransfer : BLReportBase
    {
        #region Common fields

        [CommonCategory]
        [DisplayText("Amount")]
        public Money Amount
        {
            get { return this.amount; }
        }

        [CommonCategory]
        [DisplayText("Date")]
        [DisplayFormatString("G")]
        public DateTime Date
        {
            get { return this.date; }
        }

        [CommonCategory]
        [DisplayText("Description")]
        [MemoString]
        public string Description
        {
            get { return this.description; }
        }

        [CommonCategory]
        [DisplayText("Finalization date")]
        [DisplayFormatString("G")]
        public DateTime FinalizationDate
        {
            get { return this.finalizationDate; }
        }

        [CommonCategory]
        [DisplayText("Recipient")]
        [ShowLinkButton]
        public PlayerExplorerLink RecipientLogin
        {
            get { return new PlayerExplorerLink(this.recipient); }
        }

        [CommonCategory]
        [DisplayText("Sender")]
        [ShowLinkButton]
        public PlayerExplorerLink SenderLogin
        {
            get { return new PlayerExplorerLink(this.sender); }
        }

        [CommonCategory]
        [DisplayText("Status")]
        public TypesSelector Status
        {
            get { return this.status; }
        }

        [CommonCategory]
        [DisplayText("Sender/Recipient")]
        [ShowLinkButton]
        public PlayerExplorerLink SenderRecipientLogin
        {
            // senderRecipient stays null when the transport had no type, so this link then wraps
            // null.
            get { return new PlayerExplorerLink(this.senderRecipient); }
        }

        [CommonCategory]
        [DisplayText("Type")]
        public TypesSelector Type
        {
            get { return this.type; }
        }

        #endregion

        #region Public properties

        public BLPublicPlayerInfo Recipient
        {
            get { return this.recipient; }
        }

        #endregion

        #region Overrides

        public override string GetCaption()
        {
            return "P2P Transfer";
        }

        public override string DefaultExplorer
        {
            // A plain string that must match the name of the SenderLogin property.
            get { return "SenderLogin"; }
        }

        public override string[] GetOrderProperties()
        {
            // Type and SenderRecipientLogin are left out of this order; they appear in the order
            // list of BLPlayerToPlayerTransferForPlayer.
            return new[] {"Date", "SenderLogin", "RecipientLogin", "Amount", "Status", "Description", "FinalizationDate"};
        }

        #endregion

        #region Private

        private readonly Money amount;
        private readonly DateTime date;
        private readonly string description;
        private readonly DateTime finalizationDate;
        private readonly BLPublicPlayerInfo recipient;
        private readonly BLPublicPlayerInfo sender;
        private readonly TypesSelector status;
        private readonly TypesSelector type;
        private readonly BLPublicPlayerInfo senderRecipient;

        #endregion

        #region Constructors

        protected BLPlayerToPlayerTransfer(TPlayerToPlayerTransfer transport, IServer server)
            : base(transport, server)
        {
            this.amount = TLConverter.GetMoney(transport.amount);
            this.date = transport.date.GetDateTime();
            this.description = transport.description;
            this.finalizationDate = transport.finalizationDate.GetDateTime();
            this.recipient = TLConverter.GetPublicPlayerInfo(transport.recipient, server);
            this.sender = TLConverter.GetPublicPlayerInfo(transport.sender, server);
            // Status is looked up in the transfer status dictionary, the same key the filters bind
            // their status selector to.
            this.status = TLConverter.GetTypesSelector("DYID_TRANSFER_STATUSES", server, transport.status);

            // A missing type is allowed: type and senderRecipient then stay null and no direction
            // check runs.
            if (transport.type != null)
            {
                var typeId = transport.type.GetBaseGUID();
                this.type = TLConverter.GetTypesSelector<BLBaseGUID>("DYID_TRANSFER_DIRECTION_TYPES", server,
                    typeId, true);

                // Example: for a transfer from player A to player B, Incoming sets senderRecipient
                // to A and Outgoing sets it to B. Both branches reuse the sender or recipient
                // already converted above, so this block must stay after those assignments.
                if (typeId.Equals(Constants.TransferDirectionTypes.Incoming))
                {
                    this.senderRecipient = this.sender;
                }
                else if (typeId.Equals(Constants.TransferDirectionTypes.Outgoing))
                {
                    this.senderRecipient = this.recipient;
                }
                else
                {
                    // Any other type ID aborts construction, so a new direction type ID fails here
                    // until it has its own branch.
                    throw new TorsatraException("Unsupported transfer direction type: " + typeId);
                }
            }
        }

        /// <summary>
        /// Leaves every field at its default, so the login properties wrap null and the dates read
        /// DateTime.MinValue.
        /// </summary>
        protected BLPlayerToPlayerTransfer()
        {
        }

        #endregion
    }
}
