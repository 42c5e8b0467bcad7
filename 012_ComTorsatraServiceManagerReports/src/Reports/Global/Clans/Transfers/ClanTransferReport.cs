/*
 * Turns one clan transfer record from the transport layer into a report row. The constructor
 * converts ids, money and the status code, and builds the creation and processing entries as a
 * date paired with the initiator's name and a type label. Status keeps the enum form of the status
 * next to its display name, and GetOrderProperties fixes the column order of the visible fields.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Transfers
{
    [ClassVersion("1.1")]
    internal class ClanTransferReport : Base.BLReportBase
    {
        public ClanTransferReport(TransportLayer.TClanTransfer transport, IServer server)
            : base(transport, server)
        {
            Created = GetDateByInitiator(transport.creationDate, transport.initiator, transport.initiatorMemberRole);

            BLGUID clanId = TLConverter.GetGUID(server, transport.clanGuid);
            Clan = new ClanExplorerLink(clanId, transport.clanName);
            Member = transport.memberLogin;

            Amount = TLConverter.GetMoney(transport.amount, false);
            StatusName = TLConverter.GetDictionaryValueByKey("DYID_CLAN_TRANSFER_STATUS", transport.status, server);

            Processed = GetDateByInitiator(transport.processDate, transport.processor, transport.processorMemberRole);
            Comment = transport.comment;

            ClanTransferStatusEnumConverter enumConverter = new ClanTransferStatusEnumConverter(Constants.ClanTransferStatuses);
            Status = enumConverter.CreateEnum(transport.status);
        }

        /// <summary>
        /// A missing date yields no entry at all. For example, a transfer whose processDate is null
        /// gets a null Processed value instead of an initiator label.
        /// </summary>
        private InitiatorTypeLastChangeReportDateValue GetDateByInitiator(System.DateTime? dateTime, TransportLayer.TInitiator initiator, TransportLayer.TGuid role)
        {
            if (dateTime == null)
                return null;

            return GetDateByInitiator(Com.Torsatra.ServiceManager.BizLogic.TLConverterBase.GetDateTime( dateTime), TLConverter.GetInitiator(initiator), TLConverterBase.GetBaseGUID(role));
        }

        /// <summary>
        /// For a clan member, the label is that member's role name looked up by roleId. Any other
        /// initiator is labelled with its initiator type name from the server dictionaries.
        /// </summary>
        private InitiatorTypeLastChangeReportDateValue GetDateByInitiator(System.DateTime dateTime, BLInitiator initiator, BLBaseGUID roleId)
        {
            string initiatorType;
            if (initiator.Type.Equals(Constants.InitiatorTypes.ClanMember))
            {
                var roles = ServerDictionaries.GetDictionary("DYID_CLAN_MEMBER_ROLE");
                initiatorType = roles[roleId];
            }
            else
            {
                var types = ServerDictionaries.GetDictionary("DYID_INITIATOR_TYPE");
                initiatorType = types[initiator.Type];
            }

            return new InitiatorTypeLastChangeReportDateValue(dateTime, initiator.Name, initiatorType);
        }

        [CommonCategory]
        public InitiatorTypeLastChangeReportDateValue Created { get; }

        [CommonCategory]
        [ShowLinkButton]
        public LinkValue Clan { get; }

        [CommonCategory]
        public string Member { get; }

        [CommonCategory]
        public Money Amount { get; }

        [CommonCategory]
        public string StatusName { get; }

        [CommonCategory]
        public InitiatorTypeLastChangeReportDateValue Processed { get; }

        [CommonCategory]
        public string Comment { get; }

        /// <summary>
        /// Has no category attribute and is absent from the column order; it is the enum form of
        /// the same code shown by StatusName.
        /// </summary>
        public ClanTransferStatus Status { get; }

        public override string GetCaption()
        {
            return "Transfers";
        }

        public override string[] GetOrderProperties()
        {
            // The entries must match the property names above; Status is left out on purpose of
            // the listing, as it has no column.
            return new[] { "Created", "Clan", "Member", "Amount", "StatusName", "Processed", "Comment" };
        }

        protected ClanTransferReport()
        {
        }
    }
}
