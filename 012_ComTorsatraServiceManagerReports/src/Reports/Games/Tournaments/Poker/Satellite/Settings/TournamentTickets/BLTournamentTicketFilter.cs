/*
 * Holds the search criteria for the tournament ticket report and turns them into a
 * TTournamentTicketFilter for the server. The filter UI edits the criteria through the public
 * properties. Attributes on the fields and properties pick dictionary lists, upload-capable
 * inputs, edit masks and feature gating. GetTransport reads the game meta types from the session
 * cache for TargetServer, so a session for that server must be loaded before it runs. It then
 * converts every criterion, fills the player login, nickname and short ID parts, and passes the
 * finished object to InitFilter. GetOrderProperties sets the order in which the properties are
 * shown.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using System;
using System.Runtime.Serialization;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.TournamentTickets
{
    [Serializable]
    [Paging]
    [ClassVersion("1.10")]
    class BLTournamentTicketFilter : BLReportBaseFilter, IGUIDListFilter
    {
        #region private field

        private FaceFilter faces;
        private BLDateTimeRange creationDate;
        /// <summary>
        /// Set from text through InternalId or directly through SetInternalId; [NonSerialized]
        /// keeps it out of field-based serialization.
        /// </summary>
        [NonSerialized]
        private BLBaseGUID internalId;
        [QueryFilterSelector(QueryFilterTypeKey.GamerLogin)]
        private UploadFilterData<string> playerLogin;
        [QueryFilterSelector(QueryFilterTypeKey.GamerNickname)]
        private UploadFilterData<string> nickname;
        [QueryFilterSelector(QueryFilterTypeKey.GamerShortId)]
        private UploadFilterData<int?> playerShortId;
        /// <summary>
        /// Backs Ids and is sent as playerGuids; it is also [NonSerialized], unlike the other
        /// criteria.
        /// </summary>
        [NonSerialized]
        private BLGUIDList playerGuids;
        private BLBaseGUID promoUsageGuid;
        private string sourceTournamentName;
        [DictionarySelector("DYID_TICKET_STATUS", true)]
        private ListSelector status;
        private string targetTournamentName;
        [DictionarySelector("DYID_TICKET_SOURCE_FILTER", true)]
        private ListSelector ticketSourceTypes;
        private BLDateTimeRange utilizationDate;

        [GeneralCurrencySelector(false)]
        private MultiPocketWalletSelector wallets;

        #endregion private field

        #region Constructors

        protected BLTournamentTicketFilter(IServer server)
            : base(server)
        {
        }

        protected BLTournamentTicketFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        protected BLTournamentTicketFilter()
        {
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Shown as "Finalization date" but sent to the server as utilizationOrExpirationDate.
        /// </summary>
        [FilterCategory]
        [DisplayText("Finalization date")]
        public BLDateTimeRange UtilizationDate
        {
            get { return utilizationDate; }
            set { utilizationDate = value; }
        }

        [FilterCategory]
        [DisplayText("Creation date")]
        public BLDateTimeRange CreationDate
        {
            get { return creationDate; }
            set { creationDate = value; }
        }

        [FilterCategory]
        [DisplayText("Face")]
        public FaceFilter Face
        {
            get { return faces; }
            set { faces = value; }
        }

        [FilterCategory]
        [DisplayText("Player")]
        [EditMaskString(EditMaskKeys.ALLTEXT)]
        [UploadFilterDataText("logins")]
        public UploadFilterData<string> PlayerLogin
        {
            get { return playerLogin; }
            set { playerLogin = value; }
        }

        [FilterCategory]
        [DisplayText("Nickname")]
        [EditMaskString(EditMaskKeys.ALLTEXT)]
        [UploadFilterDataText("nicknames")]
        public UploadFilterData<string> Nickname
        {
            get { return nickname; }
            set { nickname = value; }
        }

        /// <summary>
        /// Only offered when the SHORT_ID feature is present; values are nullable ints, unlike the
        /// string-based login and nickname uploads.
        /// </summary>
        [FilterCategory]
        [DisplayText("Short ID")]
        [Feature(FeatureKeys.SHORT_ID)]
        [EditMaskString(EditMaskKeys.INTEGER)]
        [UploadFilterDataText("short IDs")]
        public UploadFilterData<int?> PlayerShortId
        {
            get { return playerShortId; }
            set { playerShortId = value; }
        }

        [FilterCategory]
        [DisplayText("Source tournament name")]
        [EditMaskString(EditMaskKeys.ALLTEXT)]
        [Feature(FeatureKeys.SATELLITES)]
        public string SourceTournamentName
        {
            get { return sourceTournamentName; }
            set { sourceTournamentName = value; }
        }

        [FilterCategory]
        [DisplayText("Target tournament name")]
        [EditMaskString(EditMaskKeys.ALLTEXT)]
        public string TargetTournamentName
        {
            get { return targetTournamentName; }
            set { targetTournamentName = value; }
        }

        [FilterCategory]
        [DisplayText("Status")]
        public ListSelector Status
        {
            get { return status; }
            set { status = value; }
        }

        [FilterCategory]
        [DisplayText("Currency")]
        [Feature(FeatureKeys.MULTIPLE_GENERAL_WALLETS)]
        public MultiPocketWalletSelector Wallets
        {
            get { return wallets; }
            set { wallets = value; }
        }

        [FilterCategory]
        [DisplayText("Promo usage ID")]
        [EditMaskString(EditMaskKeys.UNIQUE_ID)]
        public string PromoUsageGuid
        {
            // The UI edits this as short text, but the field keeps a BLBaseGUID, so every set
            // parses the text and every get formats it back.
            get { return promoUsageGuid.GuidToShortString(); }
            set { promoUsageGuid = value.StringToGuid(); }
        }

        [FilterCategory]
        [DisplayText("Source type")]
        public ListSelector TicketSourceTypes
        {
            get { return ticketSourceTypes; }
            set { ticketSourceTypes = value; }
        }

        [FilterCategory]
        [DisplayText("Ticket ID")]
        [EditMaskString(EditMaskKeys.UNIQUE_ID)]
        public string InternalId
        {
            get { return internalId.GuidToShortString(); }
            set { internalId = value.StringToGuid(); }
        }

        /// <summary>
        /// The IGUIDListFilter member; it has no FilterCategory or DisplayText, so it is filled by
        /// code rather than shown as a filter field.
        /// </summary>
        public BLGUIDList Ids
        {
            get { return playerGuids; }
            set { playerGuids = value; }
        }

        public void SetInternalId(BLBaseGUID internalId)
        {
            this.internalId = internalId;
        }

        #endregion Public Properties

        #region Public Methods

        public override object GetTransport()
        {
            ServerConstants.BLGameMetaTypes gameMetaTypes = SessionDataCache.Instance[TargetServer].Constants.GameMetaTypes;
            // Every request is limited to poker and Chinese poker meta types; the user cannot
            // change this list.
            var metaTypes = new List<BLBaseGUID>
            {
                gameMetaTypes.Poker,
                gameMetaTypes.ChinesePoker
            };

            // Only utilizationDate is prepared with the extra true argument. wallets is
            // dereferenced directly here, so it must be set before this call. The three player
            // parts start empty and are filled just below.
            TTournamentTicketFilter result = new TTournamentTicketFilter
            {
                faces = TLConverter.PrepareNetworkNamesArray(faces),
                creationDate = TLConverter.PrepareDateRange(creationDate),
                utilizationOrExpirationDate = TLConverter.PrepareDateRange(utilizationDate, true),
                statuses = TLConverter.PrepareGUIDArray(status),
                targetTournamentSettingsName = TLConverter.PrepareString(targetTournamentName),
                sourceTournamentName = TLConverter.PrepareString(sourceTournamentName),
                playerGuids = TLConverter.PrepareGUIDArray(playerGuids),
                walletsForCashPockets = TLConverter.PrepareGuidArray(wallets.GetCashWallets()),
                walletsForTmPockets = TLConverter.PrepareGuidArray(wallets.GetTmWallets()),
                promoUsageGuid = TLConverter.PrepareGuid(promoUsageGuid),
                ticketSourceTypes = TLConverter.PrepareGUIDArray(ticketSourceTypes),
                internalId = TLConverter.PrepareGUIDArray(internalId),
                gameMetaTypes = TLConverter.PrepareGUIDArray(metaTypes),

                login = new TGamerLogin(),
                nickname = new TGamerNickname(),
                shortId = new TGamerShortId()
            };

            // These must run after result is built, because they write into result.login,
            // result.nickname and result.shortId.
            SetUploadFilterData(PlayerLogin, result.login);
            SetUploadFilterData(Nickname, result.nickname);
            SetUploadFilterData(PlayerShortId, result.shortId);

            InitFilter(result);

            return result;
        }

        /// <summary>
        /// The entries are property names as strings, so renaming a property means updating this
        /// list too.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                "Wallets", "CreationDate", "UtilizationDate", "Face", "InternalId", "PlayerLogin", "Nickname", "PlayerShortId",
                "TargetTournamentName", "TicketSourceTypes", "SourceTournamentName", "PromoUsageGuid", "Status"
            };
        }

        #endregion Public Methods
    }
}
