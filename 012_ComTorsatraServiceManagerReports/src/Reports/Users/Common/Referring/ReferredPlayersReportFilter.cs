/*
 * Holds the search criteria shared by the referred-players reports and turns them into the
 * server's TRevenueFromPlayersFilter. Each criterion is a private field exposed by a property; the
 * property's attributes give its caption, category and edit mask. The field attributes tie the two
 * list selectors to server dictionaries and the three upload filters to query filter types.
 * InitFilter copies the criteria into the transport supplied by the subclass. GetOrderProperties
 * names the criteria properties in a fixed order for the base class. The class is serializable, so
 * it also has a serialization constructor that passes straight to the base.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Referring
{
    /// <summary>
    /// Criteria shared by the referred-players reports of agents and affiliates; the subclass
    /// chooses the revenue transport and this class fills it.
    /// </summary>
    [Serializable]
    internal abstract class ReferredPlayersReportFilter : BLGUIDListFilter
    {
        /// <summary>
        /// Exposed as LinkActivity. InitFilter turns its selection into the transport's
        /// linkActivity id array.
        /// </summary>
        [DictionarySelector("DYID_REFERRED_STATUS", true)]
        private ListSelector linkActivitySelector;

        /// <summary>
        /// Exposed as StatusesSelector. Its selection becomes the transport's playerStatuses.
        /// </summary>
        [DictionarySelector("SYNTH_PLAYER_STATUS", true)]
        private ListSelector statusesSelector;

        /// <summary>
        /// Each of the three upload filters is tied to a query filter type. InitFilter copies each
        /// one into a fresh transport object of its own kind.
        /// </summary>
        [QueryFilterSelector(QueryFilterTypeKey.PlayerLogin)]
        private UploadFilterData<string> playerLogin;

        [QueryFilterSelector(QueryFilterTypeKey.PlayerNickname)]
        private UploadFilterData<string> nickname;

        [QueryFilterSelector(QueryFilterTypeKey.PlayerShortId)]
        private UploadFilterData<int?> playerShortId;

        /// <summary>
        /// Passed through TLConverter.PrepareString before it reaches the transport. Its
        /// description says it matches a referrer login or a promo code name.
        /// </summary>
        private string referrerMask;

        /// <summary>
        /// Both date ranges go through TLConverter.PrepareDateRange in InitFilter.
        /// </summary>
        private BLDateTimeRange referringDate;

        private BLDateTimeRange lastRevenueDate;

        protected ReferredPlayersReportFilter()
        {
        }

        protected ReferredPlayersReportFilter(IServer server) : base(server)
        {
        }

        protected ReferredPlayersReportFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        [FilterCategory]
        [DisplayText("Player")]
        [EditMaskString(EditMaskKeys.AllAvilable)]
        [UploadFilterDataText("logins")]
        public UploadFilterData<string> PlayerLogin { get => playerLogin; set => playerLogin = value; }

        [FilterCategory]
        [DisplayText("Nickname")]
        [EditMaskString(EditMaskKeys.AllAvilable)]
        [UploadFilterDataText("nicknames")]
        public UploadFilterData<string> Nickname { get => nickname; set => nickname = value; }

        /// <summary>
        /// Besides the Number edit mask, this criterion carries the SHORT_ID feature key.
        /// </summary>
        [FilterCategory]
        [DisplayText("Short ID")]
        [Feature(FeatureKeys.SHORT_ID)]
        [EditMaskString(EditMaskKeys.Number)]
        [UploadFilterDataText("short IDs")]
        public UploadFilterData<int?> PlayerShortId { get => playerShortId; set => playerShortId = value; }

        [FilterCategory]
        [DisplayText("Referrer")]
        [DescriptionText("Search by referrer login or promo code name")]
        [EditMaskString(EditMaskKeys.English)]
        public string ReferrerMask { get => referrerMask; set => referrerMask = value; }

        [FilterCategory]
        [DisplayText("Referring date")]
        public BLDateTimeRange ReferringDate { get => referringDate; set => referringDate = value; }

        [FilterCategory]
        [DisplayText("Last revenue date")]
        public BLDateTimeRange LastRevenueDate { get => lastRevenueDate; set => lastRevenueDate = value; }

        [FilterCategory]
        [DisplayText("Link activity")]
        public ListSelector LinkActivity { get => linkActivitySelector; set => linkActivitySelector = value; }

        [FilterCategory]
        [DisplayText("Status")]
        public ListSelector StatusesSelector { get => statusesSelector; set => statusesSelector = value; }

        /// <summary>
        /// The subclass's GetTransport passes its own TRevenueFromPlayersFilter; the base fills the
        /// paging fields and the ids last.
        /// </summary>
        protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
        {
            // The cast throws InvalidCastException if a subclass passes any other transport type.
            var filter = (TRevenueFromPlayersFilter)baseFilter;
            filter.referrerMask = TLConverter.PrepareString(referrerMask);
            filter.referringDate = TLConverter.PrepareDateRange(referringDate);
            filter.lastRevenueDate = TLConverter.PrepareDateRange(lastRevenueDate);
            filter.linkActivity = TLConverter.PrepareGUIDArray(LinkActivity);
            filter.playerStatuses = TLConverter.PrepareGUIDArray(StatusesSelector);

            // The login, nickname and short ID transport objects are created regardless of the
            // criteria. SetUploadFilterData then fills each from its matching property.
            filter.login = new TPlayerLogin();
            SetUploadFilterData(PlayerLogin, filter.login);

            filter.nickname = new TPlayerNickname();
            SetUploadFilterData(Nickname, filter.nickname);

            filter.shortId = new TPlayerShortId();
            SetUploadFilterData(PlayerShortId, filter.shortId);

            return base.InitFilter(filter);
        }

        public override string[] GetOrderProperties()
        {
            // Names all eight criteria properties defined here. nameof keeps the strings matched
            // to the property names when they are renamed.
            return new[]
                   {
                       nameof(PlayerLogin),
                       nameof(Nickname),
                       nameof(PlayerShortId),
                       nameof(ReferrerMask),
                       nameof(ReferringDate),
                       nameof(LastRevenueDate),
                       nameof(LinkActivity),
                       nameof(StatusesSelector)
                   };
        }
    }
}
