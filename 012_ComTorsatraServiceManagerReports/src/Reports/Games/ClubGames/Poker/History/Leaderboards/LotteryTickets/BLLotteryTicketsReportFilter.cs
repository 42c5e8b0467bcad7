/*
 * Holds the criteria for the lottery tickets report and turns them into a
 * TLotteryTicketsReportFilter transport. Hand number, ticket number and the three participant
 * upload filters carry display and edit-mask attributes. The lottery GUID and player ID list have
 * none, and both are marked NonSerialized. IsAppliable passes only once a non-empty lottery GUID
 * is set. GetTransport copies the plain fields, fills each participant sub-filter from its
 * property, and then hands the transport to the base class.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LotteryTickets
{
    [Paging, ClassVersion("1.2"), Serializable]
    internal class BLLotteryTicketsReportFilter : BLReportBaseFilter, IGUIDListFilter
    {
        private long? handNumber;
        /// <summary>
        /// NonSerialized keeps this GUID out of the serialized filter, so it has to be assigned
        /// again before IsAppliable can return true.
        /// </summary>
        [NonSerialized]
        private BLBaseGUID lotteryGuid;

        /// <summary>
        /// Each upload filter is tied by its selector attribute to a player query key: login,
        /// nickname or short ID.
        /// </summary>
        [QueryFilterSelector(QueryFilterTypeKey.PlayerLogin)]
        private UploadFilterData<string>
            participantLogin;

        [QueryFilterSelector(QueryFilterTypeKey.PlayerNickname)]
        private UploadFilterData<string>
            participantNickname;

        [QueryFilterSelector(QueryFilterTypeKey.PlayerShortId)]
        private UploadFilterData<int?>
            participantShortId;

        private string ticketNumber;
        /// <summary>
        /// Backs Ids, the GUID list that this class exposes as an IGUIDListFilter, and is also
        /// excluded from serialization.
        /// </summary>
        [NonSerialized] private BLGUIDList playerIds;

        protected BLLotteryTicketsReportFilter()
        {
        }

        protected BLLotteryTicketsReportFilter(IServer server)
            : base(server)
        {
        }

        protected BLLotteryTicketsReportFilter(System.Runtime.Serialization.SerializationInfo si,
            System.Runtime.Serialization.StreamingContext ctx)
            : base(si, ctx)
        {
        }

        [FilterCategory, DisplayText("Hand #"), EditMaskString(EditMaskKeys.REGEX_ONLY_POSITIVE_LONG)]
        public long? HandNumber
        {
            get => handNumber;
            set => handNumber = value;
        }

        [FilterCategory, DisplayText("Player"), EditMaskString(EditMaskKeys.REGEX_NAME_ARRAY),
         UploadFilterDataText("logins")]
        public UploadFilterData<string> ParticipantLogin
        {
            get => participantLogin;
            set => participantLogin = value;
        }

        [FilterCategory, DisplayText("Nickname"), EditMaskString(EditMaskKeys.REGEX_NAME_ARRAY),
         UploadFilterDataText("nicknames")]
        public UploadFilterData<string> ParticipantNickname
        {
            get => participantNickname;
            set => participantNickname = value;
        }

        [FilterCategory, DisplayText("Short ID"), Feature(FeatureKeys.SHORT_ID),
         EditMaskString(EditMaskKeys.REGEX_POSITIVE_INTEGER_ARRAY), UploadFilterDataText("short IDs")]
        public UploadFilterData<int?> ParticipantShortId
        {
            get => participantShortId;
            set => participantShortId = value;
        }

        [FilterCategory, DisplayText("Ticket #"), EditMaskString(EditMaskKeys.REGEX_ONLY_NAME_ARRAY)]
        public string TicketNumber
        {
            get => ticketNumber;
            set => ticketNumber = value;
        }

        public BLBaseGUID LotteryGuid
        {
            get => lotteryGuid;
            set => lotteryGuid = value;
        }

        public BLGUIDList Ids
        {
            get => playerIds;
            set => playerIds = value;
        }

        public override bool IsAppliable()
        {
            // A null GUID and an empty GUID both make the filter not applicable.
            return lotteryGuid != null && !lotteryGuid.IsEmpty;
        }

        public override object GetTransport()
        {
            // The participant sub-filters start as new empty objects, so SetUploadFilterData has
            // an instance to write the matching property's data into.
            var transport = new TLotteryTicketsReportFilter
            {
                handNumber = handNumber,
                lotteryGuid = TLConverter.PrepareGuid(lotteryGuid),
                ticketNumber = TLConverter.PrepareString(ticketNumber),
                playersGuids = TLConverter.PrepareGUIDArray(playerIds),
                participantLogin = new TPlayerLogin(),
                participantNickname = new TPlayerNickname(),
                participantShortId = new TPlayerShortId()
            };

            SetUploadFilterData(ParticipantLogin, transport.participantLogin);
            SetUploadFilterData(ParticipantNickname, transport.participantNickname);
            SetUploadFilterData(ParticipantShortId, transport.participantShortId);
            // Base-class settings are applied last, after all of this filter's own fields are in
            // place on the transport.
            InitFilter(transport);

            return transport;
        }

        public override string[] GetOrderProperties()
        {
            // Only the five properties that carry display attributes are listed; LotteryGuid and
            // Ids are absent.
            return new[]
            {
                "TicketNumber",
                "HandNumber",
                "ParticipantLogin",
                "ParticipantNickname",
                "ParticipantShortId"
            };
        }
    }
}
