/*
 * Holds a player's nickname together with an optional entry number. It is displayed in reports as
 * HTML: for the second and later entries, the nickname is followed by a gray entry tag.
 */
using Com.Torsatra.ServiceManager.Reports.Base.Property;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common
{
    internal class TournamentPlayerNickName
    {
        public TournamentPlayerNickName(string nickname, int? entry)
        {
            this.NickName = nickname;
            this.Entry = entry;
        }

        public string NickName { get; }

        public int? Entry { get; }
    }

    internal class TournamentPlayerNickNamePropertyDescriptor : ReportPropertyDescriptor<TournamentPlayerNickName>
    {
        /// <summary>
        /// The formatter emits color markup, so the descriptor also marks the value as HTML.
        /// </summary>
        public TournamentPlayerNickNamePropertyDescriptor()
        {
            this.HasValueFormatter<TournamentPlayerNickNameValueFormatter>();
            this.AsHtml();
        }
    }

    internal class TournamentPlayerNickNameValueFormatter : Base.Property.Formatters.StringValuePropertyFormatter<TournamentPlayerNickName>
    {
        public override string Format(TournamentPlayerNickName tournamentPlayerNickName, Base.BLReportBase context)
        {
            return Format(tournamentPlayerNickName);
        }

        /// <summary>
        /// A null Entry, or an Entry of 1 or less, compares as not greater than 1 and yields the
        /// bare nickname. For nickname "ace" with entry 3, the result is "ace
        /// &lt;color=gray&gt;#3&lt;/color&gt;".
        /// </summary>
        public static string Format(TournamentPlayerNickName tournamentPlayerNickName)
        {
            if (tournamentPlayerNickName.Entry > 1)
            {
                var entrySignFormat = string.Format("#{0}", tournamentPlayerNickName.Entry);
                entrySignFormat = string.Format(@"<color=gray>{0}</color>", entrySignFormat);
                return tournamentPlayerNickName.NickName + " " + entrySignFormat;
            }

            return tournamentPlayerNickName.NickName;
        }
    }
}
