/*
 * Sets how ticket reports show two properties. The target tournament is formatted according to the
 * kind of caption data it holds. The status text gets a date appended that depends on the ticket's
 * status. Both formatters receive the ticket as context and use its server and dates.
 */
using System;
using System.Linq.Expressions;
using System.Text;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.CaptionData;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.CaptionData;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.CaptionData;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.TournamentTickets {
    internal class TournamentTicketReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<BLTournamentTicket> {
        public override void Configure() {
            WithProperty(tournamentTicket => tournamentTicket.TargetTournament)
                .HasValueFormatter<string>(FormatTournamentData);
            WithProperty(tournamentTicket => tournamentTicket.StatusString)
                .HasValueFormatter<string>(FormatStatus)
                .AsMemo();
        }

        private static string FormatTournamentData(BaseTournamentCaptionData tournamentInfo, BLTournamentTicket context) {
            // Arms are tried in order, so settings caption data is matched before tournament
            // caption data; null or any other type throws ArgumentOutOfRangeException.
            return tournamentInfo switch {
                TournamentSettingsCaptionData tournamentSettingsCaptionData => TournamentSettingsCaptionDataFormatter.Format(tournamentSettingsCaptionData, context.Server),
                TournamentCaptionData tournamentCaptionData => TournamentCaptionDataFormatter.Format(tournamentCaptionData, context.Server),
                _ => throw new ArgumentOutOfRangeException(nameof(tournamentInfo))
            };
        }

        static string FormatStatus(string statusString, BLTournamentTicket context) {
            TournamentDateFormatProvider format = new();
            StringBuilder stringBuilder = new();
            TicketStatus status = context.Status;
            // The text comes from StatusString, but the date chosen below depends on Status.
            stringBuilder.Append(statusString);
            switch (status) {
                // Deleted, Utilized and Exchanged show the utilization date and return here.
                case TicketStatus.Deleted:
                case TicketStatus.Utilized:
                case TicketStatus.Exchanged: {
                    stringBuilder.AppendFormat(format, " {0}", GetLocalDateTime(context.UtilizationDate));
                    return stringBuilder.ToString();
                }
            }

            DateTime expirationTime = GetLocalDateTime(context.ExpirationDate);
            // Expired always shows the expiration date, even when it is DateTime.MinValue.
            if (status == TicketStatus.Expired) {
                stringBuilder.AppendFormat(format, " {0}", expirationTime);
            } else if (status is TicketStatus.Active or TicketStatus.Inactive) {
                // Active or Inactive get a date only if one is set, giving the status text
                // followed by " (expire <date>)"; with MinValue the text stays as StatusString
                // alone.
                if (context.ExpirationDate != DateTime.MinValue) {
                    stringBuilder.AppendFormat(format, " (expire {0})", expirationTime);
                }
            }

            return stringBuilder.ToString();
        }
    }
}
