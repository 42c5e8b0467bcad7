/*
 * Turns a found tournament setting into display text with inline HTML markup. ToString returns a
 * one-line short form: tourney type, cost or freeroll label, name and short GUID. Description
 * repeats that line and adds a smaller second line with the status name and the schedule. The
 * id-only constructor sets just Description, so TournamentSetting and ToString give null for such
 * rows.
 */
using System.Text;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.FindTournamentSetting;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Setting
{
    internal class FoundTournamentSettingRow
    {
        private readonly string shortDescription;

        /// <summary>
        /// Only Description is set here; shortDescription and TournamentSetting remain null.
        /// </summary>
        public FoundTournamentSettingRow(BLBaseGUID id)
        {
            Description = string.Format("Ticket to #{0}", id);
        }

        public FoundTournamentSettingRow(BLFoundTournamentSetting tournamentSetting)
        {
            IServer server = tournamentSetting.Server;
            var provider = SessionDataCache.Instance[server].ServerFormatProvider;

            TournamentSetting = tournamentSetting;

            var sb = new StringBuilder();
            if (tournamentSetting.TourneyType.HasValue)
            {
                string tourneyType = TourneyTypeDescription.Convert(tournamentSetting.TourneyType.Value);
                sb.AppendFormat("<color=gray>{0}</color>", tourneyType);
                sb.Append(" ");
            }

            // A total cost of 0 or below shows the FREEROLL resource text; a cost of 5, for
            // example, is formatted with the server's format provider.
            string cost = tournamentSetting.TotalCost.Value > 0m
                ? tournamentSetting.TotalCost.ToString(provider)
                : Resources.FREEROLL;

            sb.AppendFormat("<b>{0}</b>", cost);
            sb.Append(" ");
            sb.Append(tournamentSetting.Name);
            sb.Append(" ");

            string guid = "#" + tournamentSetting.Guid.ToShortString();
            sb.AppendFormat("<color=gray>{0}</color>", guid);

            // Captured before the second line is appended, so Description always begins with this
            // exact text.
            shortDescription = sb.ToString();

            sb.Append("<br>");
            // The relative size tag makes the status and schedule line one step smaller than the
            // first line.
            sb.AppendFormat("<size={0}>", -1);

            if (tournamentSetting.StatusName != null)
            {
                sb.Append(tournamentSetting.StatusName);
            }

            if (tournamentSetting.Schedule != null)
            {
                sb.Append(", ");

                // The schedule is appended through its own ToString.
                sb.Append(tournamentSetting.Schedule);
            }

            sb.Append("</size>");

            Description = sb.ToString();
        }

        public BLFoundTournamentSetting TournamentSetting { get; }

        public string Description { get; }

        public override string ToString()
        {
            return shortDescription;
        }
    }
}
