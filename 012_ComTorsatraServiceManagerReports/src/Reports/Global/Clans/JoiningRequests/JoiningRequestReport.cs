/*
 * Defines the joining request row and the filters that query for it. JoiningRequestReport copies a
 * TClanJoiningRequest transport into display properties, resolving clan, player, status and
 * processor through server conversions and dictionaries. The abstract filter builds a
 * TClanJoiningRequestsFilter from the shared date, player and status criteria, then lets each
 * subclass add its scope: a list of clan ids for the clan filter, or faces and a clan name for the
 * server-wide one. A filter created with a server starts with the pending status preselected.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.JoiningRequests
{
    /// <summary>
    /// One request of a player to join a clan, built from a TClanJoiningRequest; approve and
    /// decline act on the pending ones.
    /// </summary>
    [ClassVersion("1.0")]
    class JoiningRequestReport : BLReportBase
    {
        public JoiningRequestReport()
        {
        }

        /// <summary>
        /// GUIDs are converted in the context of the given server, so the same transport read
        /// against another server yields different ids.
        /// </summary>
        public JoiningRequestReport(TClanJoiningRequest transport, IServer server)
            : base(transport, server)
        {
            this.Face = transport.face;
            this.ClanShortId = transport.clanShortId;
            // Each link pairs a converted id with display text; the player link shows the login,
            // which is also kept as plain text in PlayerLogin.
            this.ClanLink = new ClanExplorerLink(TLConverter.GetGUID(server, transport.clanGuid), transport.clanName);
            this.PlayerLogin = transport.playerLogin;
            this.PlayerLink = new PlayerExplorerLink(TLConverter.GetGUID(server, transport.playerGuid), transport.playerLogin, true);
            this.RequestDate = transport.requestDate.GetDateTime();
            this.StatusId = transport.status.GetBaseGUID();
            // Must follow the StatusId assignment, because the status dictionary is indexed by
            // that converted id.
            this.Status = ServerDictionaries.GetDictionary(DictionariesEnum.DYID_CLAN_JOINING_REQUEST_STATUS)[this.StatusId];

            // Processed stays null while the request waits for a decision.
            if (transport.processDate != null)
            {
                // The processor is read only when a process date exists; its type id is turned
                // into text through the initiator type dictionary before being combined with the
                // date and name.
                BLInitiator processor = TLConverter.GetInitiator(transport.processor);
                string processorType = ServerDictionaries.GetDictionary("DYID_INITIATOR_TYPE")[processor.Type];
                this.Processed = new InitiatorTypeLastChangeReportDateValue(transport.processDate.GetDateTime(), processor.Name, processorType);
            }
        }

        [CommonCategory]
        [DisplayText("Face")]
        public string Face { get; }

        [CommonCategory]
        [DisplayText("Clan ID")]
        [DisplayFormatString("#########")]
        public int ClanShortId { get; }

        [CommonCategory]
        [DisplayText("Clan name")]
        [ShowLinkButton]
        public LinkValue ClanLink { get; }

        [CommonCategory]
        [DisplayText("Player")]
        [ShowLinkButton]
        public LinkValue PlayerLink { get; }

        [CommonCategory]
        [DisplayText("Request date")]
        [DisplayFormatString("G")]
        public DateTime RequestDate { get; }

        [CommonCategory]
        [DisplayText("Status")]
        public string Status { get; }

        [CommonCategory]
        [DisplayText("Processed")]
        public InitiatorTypeLastChangeReportDateValue Processed { get; }

        /// <summary>
        /// Not shown as a column, but it is the value the approve and decline actions compare with
        /// the server's pending status.
        /// </summary>
        public BLBaseGUID StatusId { get; }

        public string PlayerLogin { get; }

        /// <summary>
        /// The player link is the one opened by default for a row.
        /// </summary>
        public override string DefaultExplorer => nameof(this.PlayerLink);

        public override string GetCaption() => "Joining request " + this.PlayerLogin;

        /// <summary>
        /// Column order for display; StatusId and PlayerLogin are left out, so they stay hidden.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                nameof(this.Face),
                nameof(this.ClanShortId),
                nameof(this.ClanLink),
                nameof(this.PlayerLink),
                nameof(this.RequestDate),
                nameof(this.Status),
                nameof(this.Processed)
            };
        }
    }

    /// <summary>
    /// Joining request filter scoped to the clans of the explorer; the ids come through
    /// IGUIDListFilter and are not serialized.
    /// </summary>
    [Serializable]
    [ClassVersion("1.0")]
    class JoiningRequestsReportClanFilter : JoiningRequestsReportFilter, IGUIDListFilter
    {
        /// <summary>
        /// A deserialized filter carries no clan ids until Ids is assigned again through
        /// IGUIDListFilter.
        /// </summary>
        [NonSerialized]
        private BLGUIDList clanIds;

        public JoiningRequestsReportClanFilter()
        {
        }

        public JoiningRequestsReportClanFilter(IServer server)
            : base(server)
        {
        }

        /// <summary>
        /// Deserialization constructor; it restores only what the base stores, not the clan ids.
        /// </summary>
        public JoiningRequestsReportClanFilter(System.Runtime.Serialization.SerializationInfo si, System.Runtime.Serialization.StreamingContext ctx)
            : base(si, ctx)
        {
        }

        public BLGUIDList Ids
        {
            get { return this.clanIds; }
            set { this.clanIds = value; }
        }

        /// <summary>
        /// Runs after GetTransport has set the shared fields, on the same transport object, and
        /// adds only the clan scope.
        /// </summary>
        protected override void InitFilter(TClanJoiningRequestsFilter filter)
        {
            filter.clanGuids = TLConverter.PrepareGUIDArray(this.Ids);
        }

        public override string[] GetOrderProperties()
        {
            // Lists only the shared criteria, since the clan ids have no display property.
            return new[] { nameof(this.RequestDate), nameof(this.ProcessedDate), nameof(this.Player), nameof(this.Status) };
        }
    }

    /// <summary>
    /// Joining request filter across the whole server, by face and clan name.
    /// </summary>
    [Serializable]
    [ClassVersion("1.0")]
    class JoiningRequestsReportServerFilter : JoiningRequestsReportFilter
    {
        public JoiningRequestsReportServerFilter()
        {
        }

        public JoiningRequestsReportServerFilter(IServer server)
            : base(server)
        {
        }

        public JoiningRequestsReportServerFilter(System.Runtime.Serialization.SerializationInfo si, System.Runtime.Serialization.StreamingContext ctx)
            : base(si, ctx)
        {
        }

        [FilterCategory]
        [DisplayText("Face")]
        public FaceFilter Faces { get; set; }

        [FilterCategory]
        [DisplayText("Clan")]
        [EditMaskString(EditMaskKeys.LOGIN_PATTERN)]
        public string Clan { get; set; }

        /// <summary>
        /// Adds the face list and the clan name as typed to the shared transport.
        /// </summary>
        protected override void InitFilter(TClanJoiningRequestsFilter filter)
        {
            filter.face = TLConverter.PrepareNetworkNamesArray(this.Faces);
            filter.clan = this.Clan;
        }

        public override string[] GetOrderProperties()
        {
            return new[]
            {
                nameof(this.RequestDate), nameof(this.ProcessedDate), nameof(this.Faces), nameof(this.Clan), nameof(this.Player), nameof(this.Status)
            };
        }
    }

    /// <summary>
    /// Shared filter fields. A new filter starts with only the pending requests selected.
    /// </summary>
    abstract class JoiningRequestsReportFilter : BLReportBaseFilter
    {
        [QueryFilterSelector(QueryFilterTypeKey.ClanMemberLogin)]
        private UploadFilterData<string> player;

        /// <summary>
        /// The attributes sit on the backing fields; the properties below only forward to them.
        /// </summary>
        [DictionarySelector(DictionariesEnum.DYID_CLAN_JOINING_REQUEST_STATUS, true)]
        private ListSelector status;

        protected JoiningRequestsReportFilter()
        {
        }

        /// <summary>
        /// SelectItems is called right after the base constructor, so the status selector must
        /// already exist by then. The parameterless and deserialization constructors do not
        /// preselect anything.
        /// </summary>
        protected JoiningRequestsReportFilter(IServer server)
            : base(server)
        {
            this.status.SelectItems(SessionDataCache.Instance[server].Constants.ClanJoiningRequestStatuses.Pending);
        }

        protected JoiningRequestsReportFilter(System.Runtime.Serialization.SerializationInfo si, System.Runtime.Serialization.StreamingContext ctx)
            : base(si, ctx)
        {
        }

        [FilterCategory]
        [DisplayText("Request date")]
        public BLDateTimeRange RequestDate { get; set; }

        [FilterCategory]
        [DisplayText("Processed date")]
        public BLDateTimeRange ProcessedDate { get; set; }

        [FilterCategory]
        [DisplayText("Player")]
        [EditMaskString(EditMaskKeys.LOGIN_PATTERN)]
        [UploadFilterDataText("logins")]
        public UploadFilterData<string> Player
        {
            get => this.player;
            set => this.player = value;
        }

        [FilterCategory]
        [DisplayText("Status")]
        public ListSelector Status
        {
            get => this.status;
            set => this.status = value;
        }

        protected abstract void InitFilter(TClanJoiningRequestsFilter filter);

        /// <summary>
        /// Shared date ranges and statuses are set first. SetUploadFilterData then fills the player
        /// filter id or mask, and InitFilter runs last, so each subclass adds its scope to the same
        /// instance that is returned.
        /// </summary>
        public override object GetTransport()
        {
            var filter = new TClanJoiningRequestsFilter
            {
                requestDate = TLConverter.PrepareDateRange(this.RequestDate),
                processedDate = TLConverter.PrepareDateRange(this.ProcessedDate),
                status = TLConverter.PrepareGUIDArray(this.Status),
            };

            // The targets are passed by ref, which in C# requires them to be fields of the
            // transport, not properties.
            SetUploadFilterData(this.player, ref filter.playerLoginFilterGuid, ref filter.playerLoginMask);
            InitFilter(filter);

            return filter;
        }
    }
}
