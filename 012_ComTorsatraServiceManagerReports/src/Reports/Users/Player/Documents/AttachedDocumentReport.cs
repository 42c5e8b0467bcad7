/*
 * Represents one row of a player documents report, built from a TPlayerDocumentReportRow. The
 * constructor converts each transport field once into a get-only property. The date becomes a
 * nullable DateTime, type and status become enums through converters keyed by dictionary ids, and
 * the player id and login become an explorer link. The attributes on each property give its
 * caption and category, and GetOrderProperties names the properties in a fixed order.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Documents
{
    /// <summary>
    /// One document attached to a player, with the player's SSN and address verification flags.
    /// </summary>
    [ClassVersion("1.0")]
    internal class AttachedDocumentReport : BLReportBase
    {
        /// <summary>
        /// Leaves every property at its default. The properties have no setters, so only the
        /// transport constructor fills them.
        /// </summary>
        protected AttachedDocumentReport()
        {
        }

        protected AttachedDocumentReport(TPlayerDocumentReportRow transport, IServer server) : base(transport, server)
        {
            Date = TLConverterBase.GetDateTimeNullable(transport.date);
            FileName = transport.fileName;
            // Both converters take their dictionary ids from Constants. The resulting Status is
            // what ApproveDocumentAction compares with Approved.
            Type = new DocumentTypeEnumConverter(Constants.DocumentTypeId).CreateEnum(transport.type);
            Status = new DocumentStatusEnumConverter(Constants.DocumentStatusId).CreateEnum(transport.status);
            // The player GUID is built from this server and the transport's player id.
            Player = new PlayerExplorerLink(TLConverter.GetGUID(server, transport.playerId), transport.playerLogin, true);
            ShortId = new ShortId(transport.playerShortId);
            Face = transport.face;
            // Both flags are copied from the transport's player fields, not from fields of the
            // document itself.
            SsnVerified = transport.playerSsnVerified;
            AddressVerified = transport.playerAddressVerified;
        }

        [CommonCategory]
        [DisplayText("Date")]
        [DisplayFormatString("G")]
        public DateTime? Date { get; }

        [CommonCategory]
        [DisplayText("File name")]
        [ShowLinkButton("File")]
        public string FileName { get; }

        [CommonCategory]
        [DisplayText("Type")]
        public DocumentType Type { get; }

        [CommonCategory]
        [DisplayText("Status")]
        public DocumentStatus Status { get; }

        [CommonCategory]
        [DisplayText("Player")]
        [ShowLinkButton]
        public PlayerExplorerLink Player { get; }

        [CommonCategory]
        [DisplayText("Short ID")]
        [Feature(FeatureKeys.SHORT_ID)]
        public ShortId ShortId { get; }

        [CommonCategory]
        [DisplayText("Face")]
        public string Face { get; }

        [CommonCategory]
        [DisplayText("SSN verified")]
        public bool SsnVerified { get; }

        [CommonCategory]
        [DisplayText("Address verified")]
        public bool AddressVerified { get; }

        public override string GetCaption()
        {
            return "Attached document";
        }

        public override string[] GetOrderProperties()
        {
            // Names all nine properties. nameof keeps the strings matched to the property names.
            return new[]
                   {
                       nameof(Date),
                       nameof(FileName),
                       nameof(Type),
                       nameof(Status),
                       nameof(Player),
                       nameof(ShortId),
                       nameof(Face),
                       nameof(SsnVerified),
                       nameof(AddressVerified)
                   };
        }
    }
}
