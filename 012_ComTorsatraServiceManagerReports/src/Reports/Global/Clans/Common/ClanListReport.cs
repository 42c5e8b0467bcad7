/*
 * Presents one clan as a row of a clan list report, and defines the filter that requests such rows
 * from the server. ClanListReport copies a TClanListItem into display properties. The get-only
 * ones are set once in the constructor, while those with private setters are refreshed through
 * UpdateProperties whenever a newer transport object arrives. ClanListReportFilter holds the
 * user's criteria, and GetTransport turns them into a TClansListFilter for the query. When the
 * filter is built with a server, its status selector starts on the server's active clan statuses.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using ClassVersionAttribute = Com.Torsatra.ServiceManager.BaseUI.ClassVersionAttribute;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Common
{
    [ClassVersion("1.2")]
    internal class ClanListReport : BLReportBase, IClanReport
    {
        /// <summary>
        /// The base constructor runs first, so the inherited Guid and Server that UpdateProperties
        /// reads are already available. The private overload is called directly because this
        /// constructor only takes a TClanListItem.
        /// </summary>
        protected ClanListReport(TClanListItem transport, IServer server)
            : base(transport, server)
        {
            UpdateProperties(transport);
            this.Face = transport.face;
            this.ShortId = transport.shortId;
            // The flag is whether the count is above zero: a clan with 0 members gets false, and
            // one with 12 gets true.
            this.TotalMembers = new LinkValue(transport.totalMembers, transport.totalMembers > 0);
            // Shows open tables over total tables as text, so 3 open of 10 gives "3/10". The flag
            // depends only on the total, so "0/10" still gets true while "0/0" gets false.
            this.Tables = new LinkValue($"{transport.openTables}/{transport.totalTables}", transport.totalTables > 0);
            this.Rake = TLConverter.GetMoney(transport.rake, false);
            this.TotalChips = TLConverter.GetMoney(transport.totalChips, false);
            this.Created = TLConverterBase.GetDateTime(transport.created);
        }

        /// <summary>
        /// Leaves every property at its default value. Because it is protected, only derived types
        /// can call it.
        /// </summary>
        protected ClanListReport()
        {
        }

        [CommonCategory]
        [DisplayText("Face")]
        public string Face { get; }

        [CommonCategory]
        [DisplayText("Clan ID")]
        [DisplayFormatString("#########")]
        public int ShortId { get; }

        [CommonCategory]
        [DisplayText("Clan name")]
        [ShowLinkButton]
        public ExplorerLink ClanLink { get; private set; }

        [CommonCategory]
        [DisplayText("Total members")]
        [ShowLinkButton("CLANS_MEMBERS_LIST_LINK")]
        public LinkValue TotalMembers { get; }

        [CommonCategory]
        [DisplayText("Status")]
        public string Status { get; private set; }

        [CommonCategory]
        [ShowLinkButton("CLAN_TABLE_HISTORY")]
        public LinkValue Tables { get; }

        [CommonCategory]
        public Money Rake { get; }

        [CommonCategory]
        [Feature(FeatureKeys.CGCLUBS_SPECIFIC)]
        public Money Balance { get; private set; }

        [CommonCategory]
        [DisplayText("Total CLC")]
        [Feature(FeatureKeys.CGCLUBS_SPECIFIC)]
        public Money TotalChips { get; }

        [CommonCategory]
        [DisplayText("Created")]
        [DisplayFormatString("G")]
        public DateTime Created { get; }

        [CommonCategory]
        [DisplayText("Deleted")]
        [DisplayFormatString("G")]
        public DateTime Deleted { get; private set; }

        public string ClanName { get; private set; }

        public BLBaseGUID StatusId { get; private set; }

        /// <summary>
        /// The explorer is named by a string, so renaming the ClanLink property means changing this
        /// value too.
        /// </summary>
        public override string DefaultExplorer => "ClanLink";

        /// <summary>
        /// Only a TClanListItem updates the row; any other transport type is ignored without an
        /// error.
        /// </summary>
        public override void UpdateProperties(TIdentifiableTransportObject baseObj)
        {
            if (baseObj is TClanListItem transport)
            {
                this.UpdateProperties(transport);
            }
        }

        /// <summary>
        /// Refreshes exactly the properties that have private setters. ClanLink is rebuilt from the
        /// inherited Guid and the new name, and both StatusId and the Status text come from the
        /// same transport status value.
        /// </summary>
        private void UpdateProperties(TClanListItem transport)
        {
            this.ClanName = transport.name;
            this.ClanLink = new ClanExplorerLink(Guid, ClanName);
            this.StatusId = TLConverterBase.GetBaseGUID(transport.status);
            // The Status text is looked up by key in the DYID_CLAN_STATUS server dictionary, which
            // is the same dictionary the filter's status selector is bound to.
            this.Status = TLConverter.GetDictionaryValueByKey("DYID_CLAN_STATUS", transport.status, Server);
            this.Balance = TLConverter.GetMoney(transport.balance, false);
            this.Deleted = TLConverterBase.GetDateTime(transport.deleted);
        }

        /// <summary>
        /// The caption is the clan name, which UpdateProperties keeps current.
        /// </summary>
        public override string GetCaption()
        {
            return this.ClanName;
        }

        /// <summary>
        /// Lists property names in display order. ClanName and StatusId are left out, so they take
        /// no part in this ordering.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                "Face", "ShortId", "ClanLink", "TotalMembers", "Status", "Tables", "Rake", "Balance", "TotalChips",
                "Created", "Deleted"
            };
        }

        #region IClanReport

        /// <summary>
        /// These explicit implementations expose the inherited Guid and Server through IClanReport,
        /// which JoinPlayerAction reads after casting the selected object.
        /// </summary>
        BLGUID IClanReport.Guid => this.Guid;

        IServer IClanReport.Server => this.Server;

        #endregion
    }

    [Serializable]
    [ClassVersion("1.1")]
    internal class ClanListReportFilter : BLReportBaseFilter
    {
        /// <summary>
        /// The selector attributes sit on these backing fields, and the Member and Status
        /// properties read and write the fields.
        /// </summary>
        [QueryFilterSelector(QueryFilterTypeKey.ClanMemberLogin)]
        private UploadFilterData<string> member;

        [DictionarySelector("DYID_CLAN_STATUS", true)]
        private ListSelector status;

        public ClanListReportFilter()
        {
        }

        /// <summary>
        /// Only this constructor preselects the active clan statuses, taken from the server's
        /// cached constants. The parameterless and serialization constructors leave the status
        /// selector untouched.
        /// </summary>
        public ClanListReportFilter(IServer server)
            : base(server)
        {
            BLConstants constants = SessionDataCache.Instance[server].Constants;
            this.status.SelectItems(constants.ClanStatuses.Active);
        }

        /// <summary>
        /// Used when a serialized filter is restored; all of the work is left to the base.
        /// </summary>
        public ClanListReportFilter(System.Runtime.Serialization.SerializationInfo si,
            System.Runtime.Serialization.StreamingContext ctx)
            : base(si, ctx)
        {
        }

        [FilterCategory]
        [DisplayText("Face")]
        public FaceFilter Faces { get; set; }

        [FilterCategory]
        [DisplayText("Clan")]
        [EditMaskString(EditMaskKeys.StartAndContain)]
        public string Clan { get; set; }

        [FilterCategory]
        [DisplayText("Total members")]
        public BLIntRangeFilter TotalMembers { get; set; }

        [FilterCategory]
        [DisplayText("Member")]
        [EditMaskString(EditMaskKeys.StartAndContain)]
        [UploadFilterDataText("logins")]
        public UploadFilterData<string> Member
        {
            get => this.member;
            set => this.member = value;
        }

        [FilterCategory]
        [DisplayText("Status")]
        public ListSelector Status
        {
            get => this.status;
            set => this.status = value;
        }

        /// <summary>
        /// Faces, Clan, TotalMembers and Status map straight onto the initializer, and a null Clan
        /// is passed through as it is.
        /// </summary>
        public override object GetTransport()
        {
            var transport = new TClansListFilter
            {
                face = TLConverter.PrepareNetworkNamesArray(this.Faces),
                clan = this.Clan,
                totalMembers = TLConverter.PrepareInRangeFilter(this.TotalMembers),
                status = TLConverter.PrepareGUIDArray(this.Status)
            };
            // The member filter is written by reference into two transport fields. A ref argument
            // can't appear inside an object initializer, so this call comes after it.
            BLReportBaseFilter.SetUploadFilterData(this.Member,
                ref transport.playerLoginFilterGuid,
                ref transport.playerLoginMask);
            return transport;
        }

        public override string[] GetOrderProperties()
        {
            // These names must match the filter's public property names; the array sets their
            // display order.
            return new[] {"Faces", "Clan", "TotalMembers", "Member", "Status"};
        }
    }
}
