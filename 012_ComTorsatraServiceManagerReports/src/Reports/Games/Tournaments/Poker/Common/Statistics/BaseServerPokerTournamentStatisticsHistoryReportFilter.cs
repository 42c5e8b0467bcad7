/*
 * Extends the poker tournament statistics history filter with two string criteria, player logins
 * and nicknames, each held as UploadFilterData<string>. The fields carry QueryFilterSelector keys
 * and the properties carry display, mask and UploadFilterDataText attributes. The class only
 * stores and exposes these values, and no constructor gives them a starting value.
 */
using System.Runtime.Serialization;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Common.Statistics
{
    using BaseUI;
    using BizLogic;
    using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;

    internal abstract class BaseServerPokerTournamentStatisticsHistoryReportFilter : BasePokerTournamentStatisticsHistoryReportFilter
    {
        /// <summary>
        /// The selector key is on the field rather than the property, and the nickname field has a
        /// key of its own.
        /// </summary>
        [QueryFilterSelector(QueryFilterTypeKey.HistoryGamerLogin)]
        private UploadFilterData<string> playerLogin;

        [QueryFilterSelector(QueryFilterTypeKey.HistoryGamerNickname)]
        private UploadFilterData<string> playerNickname;

        protected BaseServerPokerTournamentStatisticsHistoryReportFilter(IServer server)
            : base(server)
        {
        }

        protected BaseServerPokerTournamentStatisticsHistoryReportFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {
        }

        [DisplayText("Player")]
        [EditMaskString(EditMaskKeys.LoginMask)]
        [FilterCategory]
        [UploadFilterDataText("logins")]
        public UploadFilterData<string> PlayerLogin
        {
            get { return playerLogin; }
            set { playerLogin = value; }
        }

        [DisplayText("Nickname")]
        [EditMaskString(EditMaskKeys.LoginMask)]
        [FilterCategory]
        [UploadFilterDataText("nicknames")]
        public UploadFilterData<string> PlayerNickname
        {
            get { return playerNickname; }
            set { playerNickname = value; }
        }

        protected BaseServerPokerTournamentStatisticsHistoryReportFilter()
        {
        }
    }
}
