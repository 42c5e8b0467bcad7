/*
 * Row for the clan adjustments report, built from a TClanAdjustment transport. The constructor
 * converts the date, initiator, clan id and amount with converter helpers, and wraps the clan in
 * an explorer link so the clan column can open it. Face and comment are copied unchanged. Without
 * a transport, every column keeps its default value.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Adjustment
{
    [ClassVersion("1.0")]
    internal class ClanAdjustmentsReport : BLReportBase
    {
        public ClanAdjustmentsReport() : base() { }

        public ClanAdjustmentsReport(IServer server) :
            base(server) { }

        public ClanAdjustmentsReport(TClanAdjustment transport, IServer server) :
            base(transport, server)
        {
            Face = transport.clanFace;
            // The date is converted with TLConverterBase through its namespace-qualified name. The
            // other fields go through TLConverter.
            Date = BizLogic.TLConverterBase.GetDateTime(transport.creationDate);
            // The initiator is converted first and then reduced to a display string by
            // UserHelper.GetLoginOrSystem. The column holds that text, not the initiator object.
            var initiator = TLConverter.GetInitiator(transport.initiator);
            Initiator = UserHelper.GetLoginOrSystem(initiator);

            // Only the clan id conversion needs the server. The id and the clan name form a
            // ClanExplorerLink, and ShowLinkButton marks the column for a link button.
            var clanId = TLConverter.GetGUID(server, transport.clanGuid);
            Clan = new ClanExplorerLink(clanId, transport.clanName);
            Amount = TLConverter.GetMoney(transport.amount);
            Comment = transport.comment;
        }

        [CommonCategory]
        public string Face { get; }

        /// <summary>
        /// "G" is the .NET general date/time pattern: a short date followed by a long time.
        /// </summary>
        [CommonCategory, DisplayFormatString("G")]
        public DateTime Date { get; }

        [CommonCategory]
        public string Initiator { get; }

        [CommonCategory, ShowLinkButton]
        public LinkValue Clan { get; }

        [CommonCategory]
        public Money Amount { get; }

        [CommonCategory]
        public string Comment { get; }

        public override string GetCaption()
        {
            return "Clan adjustment";
        }

        public override string[] GetOrderProperties()
        {
            // Face comes first, then when and by whom. Clan and amount follow, and the free-text
            // comment is last.
            return new[] {
                nameof(Face),
                nameof(Date),
                nameof(Initiator),
                nameof(Clan),
                nameof(Amount),
                nameof(Comment),
            };
        }
    }
}
