/*
 * Builds text that describes a tournament: the caption wrapped in single quotes, and an audit-log
 * block with type, id and the caption. When a start date exists it is converted to local time,
 * formatted by TournamentDateFormatProvider and added to the block.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament
{
    using System;

    using Com.Torsatra.ServiceManager.Helpers;
    using Com.Torsatra.ServiceManager.BizLogic;

    internal class TournamentDescription
    {
        public TournamentDescription(string caption)
        {
            this.Caption = $"'{caption}'";
        }

        public TournamentDescription(
            string caption,
            DateTime? startDate,
            string tourneyType,
            BLGUID tournamentId)
            : this(caption)
        {
            // A null start date or DateTime.MinValue counts as unset and leaves the caption
            // unchanged. Any other date gives "'Name' (start date)".
            string captionDescription = startDate.HasValue && startDate != DateTime.MinValue
                ? $"{Caption} (start {new TournamentStartDateDescription(startDate)})"
                : Caption;
            
            this.AuditLogDetails = $"{tourneyType} (ID: {tournamentId})\r\n{captionDescription}";
        }

        public string Caption { get; }

        public string AuditLogDetails { get; }
    }

    internal class TournamentStartDateDescription
    {
        private readonly string date;

        public TournamentStartDateDescription(DateTime? startDate)
        {
            if (startDate.HasValue)
            {
                // The stored time is converted to local time before formatting. A null start date
                // yields an empty string.
                var tournamentStartDateTime = TimeZoneManager.Instance.GetLocal(startDate.Value);
                
                this.date = string.Format(new TournamentDateFormatProvider(), "{0}", tournamentStartDateTime);
            }
            else
            {
                this.date = string.Empty;
            }
        }

        public override string ToString()
        {
            return date;
        }
    }
}
