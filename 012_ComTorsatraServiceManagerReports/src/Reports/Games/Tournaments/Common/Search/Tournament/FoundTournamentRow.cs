/*
 * Turns a found tournament into two display strings for a search result list: a rich-text
 * Description and a shorter one-line text that ToString returns. The tournament constructor builds
 * a shared prefix of type, cost and name, then splits it into the two strings, using GetStartDate
 * for the local start time. The id-only constructor is a lighter form that fills Description
 * alone.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Tournament {
    using BizLogic;
    using Com.Torsatra.ServiceManager.Reports.Common;
    using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.FindTournament;
    using Helpers;
    using Properties;
    using System;
    using System.Text;

    internal class FoundTournamentRow {
        public FoundTournamentRow(BLBaseGUID id) {
            // Used when only an id is known; Tournament and the short text are left unset, so only
            // Description carries content.
            Description = string.Format("Ticket to #{0}", id);
        }

        public FoundTournamentRow(BLFoundTournament tournament) {
            IServer server = tournament.Server;
            // The format provider comes from the session cache for the tournament's own server, so
            // the cost is rendered with that server's formatting.
            IFormatProvider sfp = SessionDataCache.Instance[server].ServerFormatProvider;
            Tournament = tournament;
            var builder = new StringBuilder();
            if (tournament.TourneyType.HasValue) {
                string tournamentType =
                    TournamentTypeDescription.Convert(tournament.TourneyType.Value);
                builder.AppendFormat("<color=gray>{0}</color>", tournamentType);
                builder.Append(" ");
            }

            // A cost of zero or less is shown as the freeroll resource text instead of an amount.
            string totalCost = tournament.TotalCost.Value > 0
                ? Tournament.TotalCost.ToString(sfp)
                : Resources.FREEROLL;

            builder.AppendFormat("<b>{0}</b>", totalCost);
            builder.Append(" ");
            builder.Append(tournament.Name);
            // The prefix (type, cost, name) is copied here so that the short text and Description
            // start the same and then diverge.
            var shortDescriptionBuilder = new StringBuilder(builder.ToString());
            shortDescription = builder.ToString();

            shortDescriptionBuilder.Append(" — ");
            builder.Append(" ");

            string guid = string.Format("<color=gray>{0}</color>",
                "#" + tournament.Guid.ToShortString());
            builder.AppendFormat(guid);

            // Description continues on a second, smaller line with the status and start date,
            // while the short text gets the date and the id after a dash.
            builder.Append("<br>");
            builder.AppendFormat("<size={0}>", -1);
            if (tournament.StatusName != null) {
                builder.Append(tournament.StatusName);
            }

            if (Tournament.StartDate.HasValue) {
                builder.Append(", ");
                string startDate = GetStartDate();
                builder.Append(startDate);

                shortDescriptionBuilder.Append(startDate);
                shortDescriptionBuilder.Append(" ");
            }
            builder.Append("</size>");


            shortDescriptionBuilder.Append(guid);

            shortDescription = shortDescriptionBuilder.ToString();
            Description = builder.ToString();
        }

        private string GetStartDate() {
            // The start date is converted to local time first, and the custom provider then
            // decides how the "{0}" placeholder is printed.
            return string.Format(new FoundTournamentDateFormatProvider(), "{0}",
                                 TimeZoneManager.Instance.GetLocal(Tournament.StartDate));
        }

        public BLFoundTournament Tournament { get; }

        public string Description { get; }

        private readonly string shortDescription;

        public override string ToString() {
            return shortDescription;
        }
    }
}
