/*
 * Turns each clan member record from the server into a read-only report row, and builds the
 * server-side query that selects those rows. The MemberReport constructor copies the TClanMember
 * transport into display properties, resolves role and status names from server dictionaries, and
 * builds the clan and player links. MemberReportFilter.GetTransport fills a TClanMembersListFilter
 * with the shared criteria and then calls the virtual InitFilter. The two concrete filters
 * override InitFilter to add their own fields before chaining to the base. One filter narrows the
 * query to a list of clan GUIDs; the other narrows it by face, clan name and whether deleted clans
 * are included.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Members
{
    [ClassVersion("1.0")]
    class MemberReport : BLReportBase
    {
        public MemberReport()
        {
        }

        public MemberReport(IServer server)
            : base(server)
        {
        }

        /// <summary>
        /// Every value comes from the transport. ClanId is resolved before ClanLink is built,
        /// because the link wraps it in a BLGUID bound to the same server.
        /// </summary>
        public MemberReport(TClanMember transport, IServer server)
            :base(transport, server)
        {
            this.Face = transport.face;

            this.ClanShortId = transport.clanShortId;
            this.ClanId = transport.clanGuid.GetBaseGUID();
            this.ClanLink = new ClanExplorerLink(new BLGUID(this.ClanId, server), transport.clanName);
            this.ClanStatusId = transport.clanStatus.GetBaseGUID();

            // The player GUID is converted through TLConverter with the server, unlike the clan
            // GUIDs, which use GetBaseGUID.
            BLGUID playerGuid = TLConverter.GetGUID(server, transport.playerGuid);
            this.PlayerLogin = transport.playerLogin;
            this.PlayerLink = new PlayerExplorerLink(playerGuid, transport.playerLogin, true);

            this.MemberId = transport.shortId;
            // roleId feeds two lookups. The converter turns it into the ClanMemberRole enum, and
            // the role dictionary turns it into the display name.
            var roleId = transport.role.GetBaseGUID();
            this.Role = new ClanMemberRoleEnumConverter(Constants.ClanMemberRoles).CreateEnum(roleId);
            this.RoleName = ServerDictionaries.GetDictionary(DictionariesEnum.DYID_CLAN_MEMBER_ROLE)[roleId];
            this.Balance = transport.balance.GetMoney();
            this.StatusId = transport.status.GetBaseGUID();
            // The status name is looked up with StatusId, which is set on the line above, so these
            // two lines must stay in this order.
            this.Status = ServerDictionaries.GetDictionary(DictionariesEnum.DYID_CLAN_MEMBER_STATUS)[this.StatusId];
            this.JoinDate = transport.joinDate.GetDateTime();
            this.QuitDate = transport.quitDate.GetDateTime();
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
        [DisplayText("Member ID")]
        public int MemberId { get; }

        [CommonCategory]
        [DisplayText("Role")]
        public string RoleName { get; }

        /// <summary>
        /// Balance is shown only when the TELTARIX_SPECIFIC feature is on for the server.
        /// </summary>
        [CommonCategory]
        [Feature(FeatureKeys.TELTARIX_SPECIFIC)]
        public Money Balance { get; }

        [CommonCategory]
        [DisplayText("Status")]
        public string Status { get; }

        [CommonCategory]
        [DisplayText("Join date")]
        [DisplayFormatString("G")]
        public DateTime JoinDate { get; }


        [CommonCategory]
        [DisplayText("Quit date")]
        [DisplayFormatString("G")]
        public DateTime QuitDate { get; }


        /// <summary>
        /// Opening the explorer on a row goes to the player link by default, not the clan link.
        /// </summary>
        public override string DefaultExplorer => nameof(this.PlayerLink);

        /// <summary>
        /// ClanId and the members below it carry no display attributes and are left out of
        /// GetOrderProperties. They hold values for actions: TransferFromClanAction reads ClanId,
        /// PlayerLogin, MemberId and Balance.
        /// </summary>
        public BLBaseGUID ClanId { get; }

        public BLBaseGUID ClanStatusId { get; }

        public BLBaseGUID StatusId { get; }

        public ClanMemberRole Role { get;  }

        public string PlayerLogin { get; }

        public override string GetCaption() => "Member " + this.PlayerLogin;

        /// <summary>
        /// Gives the column order of the ten displayed properties. Balance is listed here too, so
        /// whether it shows depends only on its Feature attribute.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
                {
                    nameof(this.Face),
                    nameof(this.ClanShortId),
                    nameof(this.ClanLink),
                    nameof(this.PlayerLink),
                    nameof(this.MemberId),
                    nameof(this.RoleName),
                    nameof(this.Balance),
                    nameof(this.Status),
                    nameof(this.JoinDate),
                    nameof(this.QuitDate),
                
                };
        }
    }

    /// <summary>
    /// Query for the members of a given set of clans; the clans are passed in through
    /// IGUIDListFilter.Ids.
    /// </summary>
    [Serializable]
    [ClassVersion("1.0")]
    class MemberReportClanFilter : MemberReportFilter, IGUIDListFilter
    {
        /// <summary>
        /// Because the field is NonSerialized, the clan list is not saved with the filter; after
        /// deserialization it stays null until Ids is set again.
        /// </summary>
        [NonSerialized]
        private BLGUIDList clanIds;

        public MemberReportClanFilter()
        {
        }

        public MemberReportClanFilter(IServer server)
            : base(server)
        {
        }

        public MemberReportClanFilter(System.Runtime.Serialization.SerializationInfo si, System.Runtime.Serialization.StreamingContext ctx)
            : base(si, ctx)
        {
        }

        
        public BLGUIDList Ids
        {
            get { return this.clanIds; }
            set { this.clanIds = value; }
        }

        /// <summary>
        /// GetTransport calls this with the TClanMembersListFilter it has just created, so the cast
        /// holds there. The clan GUIDs are written before the base InitFilter runs.
        /// </summary>
        protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
        {
            ((TClanMembersListFilter)baseFilter).clanGuids = TLConverter.PrepareGUIDArray(this.Ids);

            return base.InitFilter(baseFilter);
        }
        
        /// <summary>
        /// No clan or face entries appear here, because the clan set comes from Ids rather than
        /// from a user-edited field.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                nameof(this.JoinDate),
                nameof(this.Player),
                nameof(this.MemberId),
                nameof(this.Roles),
                nameof(this.Status)
            };
        }
    }

    /// <summary>
    /// Server-wide query over members of all clans, narrowed by face, clan name and the
    /// deleted-clans toggle.
    /// </summary>
    [Serializable]
    [ClassVersion("1.1")]
    class MemberReportServerFilter : MemberReportFilter
    {
        public MemberReportServerFilter()
        {
        }

        public MemberReportServerFilter(IServer server)
            : base(server)
        {
        }

        public MemberReportServerFilter(System.Runtime.Serialization.SerializationInfo si, System.Runtime.Serialization.StreamingContext ctx)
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
        /// The default is false, so members of deleted clans are left out unless the switch is
        /// turned on.
        /// </summary>
        [FilterCategory]
        [DisplayText("Include deleted clans")]
        [ToggleSwitch]
        public bool IncludeDeletedClans { get; set; }

        /// <summary>
        /// Writes the three server-level criteria onto the filter object that GetTransport built,
        /// then chains to the base InitFilter.
        /// </summary>
        protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
        {
            TClanMembersListFilter filter = (TClanMembersListFilter)baseFilter;
            filter.face = TLConverter.PrepareNetworkNamesArray(this.Faces);
            filter.clan = this.Clan;
            filter.includeDeletedClans = this.IncludeDeletedClans;

            return base.InitFilter(filter);
        }

        public override string[] GetOrderProperties()
        {
            return new[]
            {
                nameof(this.JoinDate),
                nameof(this.Faces),
                nameof(this.Clan),
                nameof(this.Player),
                nameof(this.MemberId),
                nameof(this.Roles),
                nameof(this.Status),
                nameof(IncludeDeletedClans) // v.1.1
            };
        }
    }

    /// <summary>
    /// Holds the criteria common to both member filters: join date range, player, member ID, roles
    /// and status. It also owns the construction of the transport filter.
    /// </summary>
    abstract class MemberReportFilter : BLReportBaseFilter
    {
        /// <summary>
        /// The selector attributes sit on these backing fields, not on the properties that wrap
        /// them.
        /// </summary>
        [QueryFilterSelector(QueryFilterTypeKey.ClanMemberLogin)]
        private UploadFilterData<string> player;

        [DictionarySelector(DictionariesEnum.DYID_CLAN_MEMBER_ROLE, true)]
        private ListSelector roles;

        [DictionarySelector(DictionariesEnum.DYID_CLAN_MEMBER_STATUS, true)]
        private ListSelector status;

        public MemberReportFilter()
        {
        }

        /// <summary>
        /// Only this constructor preselects the Active member statuses, so a newly created filter
        /// shows active members by default. The parameterless and deserializing constructors skip
        /// this step. The call needs status to be non-null once base(server) returns.
        /// </summary>
        public MemberReportFilter(IServer server)
            : base(server)
        {
            ServerConstants.ClanMemberStatusIds clanMemberStatuses = SessionDataCache.Instance[server].Constants.ClanMemberStatuses;
            this.status.SelectItems(clanMemberStatuses.Active);
        }

        public MemberReportFilter(System.Runtime.Serialization.SerializationInfo si, System.Runtime.Serialization.StreamingContext ctx)
            : base(si, ctx)
        {
        }

        [FilterCategory]
        [DisplayText("Join date")]
        public BLDateTimeRange JoinDate { get; set; }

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
        [DisplayText("Member ID")]
        [EditMaskString(EditMaskKeys.SHORT_INTEGER_PATTERN)]
        public int? MemberId { get; set; }

        [DisplayText("Role")]
        [FilterCategory]
        public ListSelector Roles
        {
            get => this.roles;
            set => this.roles = value;
        }

        [DisplayText("Status")]
        [FilterCategory]
        public ListSelector Status
        {
            get => this.status;
            set => this.status = value;
        }
        
        /// <summary>
        /// Builds the transport from the shared fields, then the player upload data fills the
        /// player login GUID and mask through ref. InitFilter dispatches to the subclass override,
        /// which chains back to the base. Its return value is not used, so every override must
        /// write onto the filter object passed in, because that object is what is returned.
        /// </summary>
        public override object GetTransport()
        {
            var filter = new TClanMembersListFilter
            {
                joinDate = TLConverter.PrepareDateRange(this.JoinDate),
                shortId = this.MemberId,
                role = TLConverter.PrepareGUIDArray(this.Roles),
                status = TLConverter.PrepareGUIDArray(this.Status),
            };
            
            SetUploadFilterData(this.player, ref filter.playerLoginFilterGuid, ref filter.playerLoginMask);
            InitFilter(filter);
            
            return filter;
        }
    }
}
