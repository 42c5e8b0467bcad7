/*
 * Holds the opponent statistics report's filter criteria (opponent logins, opponent nicknames and
 * a date period) as attributed properties for the filter UI, and converts them into a
 * TOpponentStatisticsFilter for the transport layer. GetTransport converts the period and creates
 * empty login and nickname holders. It fills each holder from its upload filter data through the
 * base SetUploadFilterData, then passes the result to InitFilter before returning it.
 * GetOrderProperties supplies the property names in display order.
 */
using System;

using Com.Torsatra.ServiceManager.Reports.Common;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.OpponentStatistics
{
    [Serializable]
    [ClassVersion("1.3")]
    [Paging]
    internal class BLOpponentStatisticsFilter: BLReportBaseFilter
    {
        #region Private fields

        [QueryFilterSelector(QueryFilterTypeKey.GamerLogin)]
        private UploadFilterData<string> login;
        [QueryFilterSelector(QueryFilterTypeKey.GamerNickname)]
        private UploadFilterData<string> nickname;

        private BLDateRange period;

        #endregion

        #region Constructors
        protected BLOpponentStatisticsFilter(IServer server) : base(server) { }

        #region Serialization support
        protected BLOpponentStatisticsFilter(System.Runtime.Serialization.SerializationInfo si, System.Runtime.Serialization.StreamingContext ctx) : base(si,ctx) {}
        #endregion

        protected BLOpponentStatisticsFilter() { }

        #endregion

        #region Public properties

        [FilterCategory]
        [DisplayText("Opponent")]
        [EditMaskString(EditMaskKeys.BOTH_IGNORE_CASE)]
        [UploadFilterDataText("logins")]
        public UploadFilterData<string> Login
        {
            get { return login; }
            set { login = value; }
        }

        [FilterCategory]
        [DisplayText("Opp nickname")]
        [EditMaskString(EditMaskKeys.BOTH_IGNORE_CASE)]
        [UploadFilterDataText("nicknames")]
        public UploadFilterData<string> Nickname
        {
            get { return nickname; }
            set { nickname = value; }
        }
        
        [FilterCategory]
        [DisplayText("Date period")]
        public BLDateRange Period
        {
            get { return period; }
            set { period = value; }
        }
        #endregion

        #region Public methods
        /// <summary>
        /// The login and nickname holders are created before SetUploadFilterData is called, because
        /// that call receives them as the object to fill. InitFilter runs last, on the fully
        /// populated transport.
        /// </summary>
        public override object GetTransport()
        {
            var transport = new TOpponentStatisticsFilter
            {
                period = TLConverter.PrepareDateRange(Period)
            };

            transport.login = new TGamerLogin();
            SetUploadFilterData(Login, transport.login);
            transport.nickname = new TGamerNickname();
            SetUploadFilterData(Nickname, transport.nickname);

            InitFilter(transport);
            return transport;
        }

        /// <summary>
        /// Each string is the name of one of this class's public filter properties, so renaming a
        /// property means renaming its entry here. The array sets the order in which the three
        /// filters are listed.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new string[] { "Period", "Login", "Nickname" };
        }

        #endregion

        #region Private methods
        #endregion
    }
}
