/*
 * Read-only report row for one clan, filled from a TClanSummaryInfo transport record. The
 * transport constructor converts every field once, and the display attributes give the grid its
 * labels and formats, with a feature key on Balance and TotalChips. Through IClanReport, clan
 * actions read the row's Guid, Server, StatusId, name, face and balance, for example for the
 * deleted-status check and the balance adjustment.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Common
{
    [ClassVersion("1.0")]
    class ClanInfoReport : BLReportBase, IClanReport
    {
        /// <summary>
        /// The parameterless and server-only constructors leave every getter-only property at its
        /// default: null, 0 or DateTime.MinValue.
        /// </summary>
        public ClanInfoReport()
        {
        }

        public ClanInfoReport(IServer server) : base(server)
        {
        }

        public ClanInfoReport(TClanSummaryInfo transport, IServer server) : base(transport, server)
        {
            Face = transport.face;
            ShortId = transport.shortId;
            ClanName = transport.name;
            Logo = new ImageData(transport.logo);
            Description = transport.description;
            // The second argument is true only for a positive count, for example false for 0
            // members and true for 3.
            TotalMembers = new LinkValue(transport.totalMembers, transport.totalMembers > 0);
            // Status holds display text looked up by the status key, while StatusId below keeps
            // the raw GUID of the same field for comparisons such as ClanAction's Deleted check.
            Status = TLConverter.GetDictionaryValueByKey("DYID_CLAN_STATUS", transport.status, server);
            Balance = TLConverter.GetMoney(transport.balance, false);
            TotalChips = TLConverter.GetMoney(transport.totalChips, false);
            Created = TLConverter.GetDateTime(transport.created);
            Deleted = TLConverter.GetDateTime(transport.deleted);
            StatusId = TLConverter.GetBaseGUID(transport.status);
        }

        [CommonCategory]
        [DisplayText("Face")]
        public string Face { get; }

        /// <summary>
        /// The custom format "#########" prints digits without leading zeros or group separators,
        /// so 1234 shows as "1234" and 0 shows as an empty string.
        /// </summary>
        [CommonCategory]
        [DisplayText("Clan ID")]
        [DisplayFormatString("#########")]
        public int ShortId { get; }

        [CommonCategory]
        [DisplayText("Clan name")]
        public string ClanName { get; }

        [DisplayText("Logo")]
        public ImageData Logo { get; }

        [CommonCategory]
        [DisplayText("Description")]
        [MemoString]
        public string Description { get; }

        [CommonCategory]
        [DisplayText("Total members")]
        [ShowLinkButton("CLANS_MEMBERS_LIST_LINK")]
        public LinkValue TotalMembers { get; }

        [CommonCategory]
        [DisplayText("Status")]
        public string Status { get; }

        [CommonCategory]
        [Feature(FeatureKeys.CGCLUBS_SPECIFIC)]
        public Money Balance { get; }

        [CommonCategory]
        [Feature(FeatureKeys.CGCLUBS_SPECIFIC)]
        [DisplayText("Total CLC")]
        public Money TotalChips { get; }

        /// <summary>
        /// "G" is the general date and time pattern, so the text follows the current culture.
        /// </summary>
        [CommonCategory]
        [DisplayText("Created")]
        [DisplayFormatString("G")]
        public DateTime Created { get; }

        [CommonCategory]
        [DisplayText("Deleted")]
        [DisplayFormatString("G")]
        public DateTime Deleted { get; }

        /// <summary>
        /// StatusId has no display attributes and is absent from GetOrderProperties, so it serves
        /// code, not the grid.
        /// </summary>
        public BLBaseGUID StatusId { get; }

        public override string GetCaption()
        {
            return ClanName;
        }

        public override string[] GetOrderProperties()
        {
            return new[]
            {
                nameof(Face), nameof(ShortId), nameof(ClanName), nameof(Logo), nameof(Description), nameof(TotalMembers), 
                nameof(Status), nameof(Balance), nameof(TotalChips), nameof(Created), nameof(Deleted)
            };
        }

        /// <summary>
        /// These explicit implementations expose the inherited Guid and Server under the
        /// IClanReport names.
        /// </summary>
        BLGUID IClanReport.Guid => Guid;

        IServer IClanReport.Server => Server;
    }
}
