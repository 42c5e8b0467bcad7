/*
 * Configures how four audit log record properties are shown: all four as multi-line memo text, and
 * the details also as HTML. The details and object links get value formatters, and the initiator
 * details get their own. These formatters turn the raw LinkValue contents built by
 * BLAuditLogRecord into strings, choosing a format by the runtime type of the wrapped value.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.AuditLog
{
    using System;
    using System.Collections.Generic;
    using Com.Torsatra.ServiceManager.BaseUI;
    using Com.Torsatra.ServiceManager.Reports.Base;
    using Com.Torsatra.ServiceManager.Reports.Base.Property;
    using Com.Torsatra.ServiceManager.Reports.Common;
    using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
    using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
    using TextSources = Com.Torsatra.ServiceManager.Reports.Common.TextSources;
    using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.CaptionData;
    using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.CaptionData;
    using Users.Common;

    internal class AuditLogRecordReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<BLAuditLogRecord>
    {
        public override void Configure()
        {
            this
                .WithProperty(auditLogRecord => auditLogRecord.Details)
                .HasValueFormatter(FormatDetails)
                .AsHtml()
                .AsMemo();
            this
                .WithProperty(auditLogRecord => auditLogRecord.ObjectLink)
                .HasValueFormatter(Format)
                .AsMemo();
            this
                .WithProperty(auditLogRecord => auditLogRecord.InitiatorLink)
                .AsMemo();
            this
                .WithProperty(auditLogRecord => auditLogRecord.InitiatorDetails)
                .HasValueFormatter(FormatInitiatorDetails)
                .AsMemo();
        }

        /// <summary>
        /// Memo details arrive as BLTextSources and go through the text source formatter. A plain
        /// string, such as the "View details" label, passes through unchanged, and any other type
        /// throws.
        /// </summary>
        private static string FormatDetails(LinkValue value, BLAuditLogRecord context)
        {
            switch (value.Value)
            {
                case string stringValue:
                    return stringValue;
                case BLTextSources textSources:
                    return TextSources.TextSourceFormatter.Format(textSources);
                default:
                    throw new ArgumentOutOfRangeException(nameof(value));
            }
        }

        private static string Format(LinkValue link, BLAuditLogRecord auditLogRecord)
        {
            var value = link.Value;
            // The subclass cases must stay ahead of the BLAuditLogObject case, because a switch
            // takes the first matching pattern and every specific object type derives from
            // BLAuditLogObject.
            switch (value)
            {
                case BLTournamentAuditLogObject tournamentAuditLogObject:
                    return TournamentCaptionDataObjectFormatter.Format(tournamentAuditLogObject.TournamentCaptionData, auditLogRecord.Server);
                case BLTournamentSettingsAuditLogObject tournamentSettingsAuditLogObject:
                    return TournamentSettingsCaptionObjectDataFormatter.Format(tournamentSettingsAuditLogObject.TournamentSettingsCaptionData, auditLogRecord.Server);
                case PokerTableSettingsAuditLogObject pokerTableSettingsAuditLogObject:
                {
                    // Example: a boost pool object renders as "Boost pool #", the short Guid, a
                    // line break, then the object name. Any other table settings object gets the
                    // prefix "Table" instead.
                    var objectType = pokerTableSettingsAuditLogObject.Boost ? "Boost pool" : "Table";
                    return objectType + " #" + pokerTableSettingsAuditLogObject.Guid.ToShortString() + "\r\n" +
                           pokerTableSettingsAuditLogObject.ObjectName;
                }
                case ClanAuditLogObject clanAuditLogObject:
                    return string.Format("clan #{0})\r\n", clanAuditLogObject.ClanShortId) + clanAuditLogObject.ObjectName;
                case BLAuditLogObject blAuditLogObject:
                {
                    var auditLogObjectTypes = auditLogRecord.Constants.AuditLogObjectTypes;
                    // Only game machine objects get text here; any other plain BLAuditLogObject
                    // formats to null.
                    if (blAuditLogObject.ObjectType.Equals(auditLogObjectTypes.GameMachine))
                    {
                        // The short form of the object's Guid is used here.
                        return "Table #" + blAuditLogObject.Guid.ToShortString() + "\r\n" + blAuditLogObject.ObjectName;
                    }
                    return null;
                }
            }
            // Values that are not audit log objects, such as the text string BLAuditLogRecord uses
            // for most object links, are shown through ToString.
            return value.ToString();
        }

        private static string FormatInitiatorDetails(IReadOnlyList<string> initiatorDetails)
        {
            // Each entry goes on its own line; an empty list gives an empty string.
            return string.Join(Environment.NewLine, initiatorDetails);
        }
    }
}
