/*
 * Maps one agent-to-player transfer record from the transport layer into a read-only report row.
 * The constructor converts every transport field once through TLConverter, and the getters
 * afterwards only read those converted values. Player and Agent stay protected so derived rows can
 * build their own columns and links from them. The visible columns derive the login, short ID and
 * transfer ID from those objects and from the base Guid.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Transfers.TransfersFromAgent
{
    internal abstract class BLBaseTransfersToPlayer : BLReportBase
    {
        /// <summary>
        /// Null when the transport carries no initiator; InitiatorLogin checks for that before
        /// building a link.
        /// </summary>
        protected readonly BLUser initiator;

        protected BLBaseTransfersToPlayer() : base()
        {
        }

        protected BLBaseTransfersToPlayer(TAgentToPlayerTransfer obj, IServer server) : base(obj, server)
        {
            initiator = TLConverter.GetUser(obj.initiator, server);

            Date = TLConverter.GetDateTime(obj.date);
            Player = TLConverter.GetPlayer(obj.player, server);
            TransfersType = TLConverter.GetTypesSelector("DYID_TRANSFER_DIRECTION_TYPES", server, obj.direction);
            Amount = TLConverter.GetMoney(obj.amount, false);
            Agent = TLConverter.GetAgentInfo(obj.agent, server);
            Comment = obj.comment;
        }

        [CommonCategory, DisplayText("Agent")]
        public string AgentLogin => Agent.Login;

        [CommonCategory, DisplayText("Date"), DisplayFormatString("G")]
        public DateTime Date { get; }

        [CommonCategory, DisplayText("Short ID"), Feature(FeatureKeys.SHORT_ID)]
        public ShortId ShortId => Player.ShortId;

        [CommonCategory, DisplayText("Player")]
        public string PlayerLogin => Player.IdentifyName;

        [CommonCategory, DisplayText("Type")]
        public TypesSelector TransfersType { get; }

        [CommonCategory, DisplayText("Amount"), EditMaskString(EditMaskKeys.Money)]
        public Money Amount { get; }

        /// <summary>
        /// The link points to the transfer's agent, not to the initiator, but uses the initiator's
        /// name as its text. With no initiator the getter returns null instead of a link.
        /// </summary>
        [CommonCategory, DisplayText("Initiator"), ShowLinkButton]
        public AgentExplorerLink InitiatorLogin
        {
            get
            {
                if (initiator == null)
                return null;

                return new AgentExplorerLink(Agent, initiator.Name);
            }
        }

        [MemoString, CommonCategory, DisplayText("Comment")]
        public string Comment { get; }

        [CommonCategory, DisplayText("Transfer ID")]
        public BLBaseGUID TransferId => Guid;

        protected BLPlayer Player { get; }
        protected BLAgentInfo Agent { get; }

        public override string GetCaption() => "Transfers to Players";
    }
}
