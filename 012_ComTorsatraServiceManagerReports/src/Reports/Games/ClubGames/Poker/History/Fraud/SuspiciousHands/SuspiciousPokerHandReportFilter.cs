/*
 * Filter for the suspicious hands report that adds face, player login and player nickname
 * selectors to the inherited filter. The values sit in private fields behind plain properties.
 * InitFilter copies them into a TSuspiciousPokerHandFilter and then lets the base class handle the
 * rest. GetOrderProperties sets the order of the filter editors and mixes these three with
 * inherited ones.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Fraud.SuspiciousHands
{
    [Serializable]
    [ClassVersion("1.3")]
    [PagingAttribute]
    class SuspiciousPokerHandReportFilter : BaseSuspiciousPokerHandReportFilter
    {
        private FaceFilter faces;

        /// <summary>
        /// The QueryFilterSelector keys tie the login and nickname fields to the history gamer
        /// login and nickname query filters.
        /// </summary>
        [QueryFilterSelector(QueryFilterTypeKey.HistoryGamerLogin)]
        private UploadFilterData<string> playerLogin;
        [QueryFilterSelector(QueryFilterTypeKey.HistoryGamerNickname)]
        private UploadFilterData<string> playerNickname;

        protected SuspiciousPokerHandReportFilter(IServer server) : base(server) { }

        protected SuspiciousPokerHandReportFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx) { }

        protected SuspiciousPokerHandReportFilter() { }

        [FilterCategory]
        [DisplayText("Face")]
        public FaceFilter Faces
        {
            get => faces;
            set => faces = value;
        }

        [FilterCategory]
        [DisplayText("Player")]
        [EditMaskString(EditMaskKeys.AllowEmpty | EditMaskKeys.ForAll)]
        [UploadFilterDataText("logins")]
        public UploadFilterData<string> PlayerLogin
        {
            get => playerLogin;
            set => playerLogin = value;
        }

        [FilterCategory]
        [DisplayText("Nickname")]
        [EditMaskString(EditMaskKeys.AllowEmpty | EditMaskKeys.ForAll)]
        [UploadFilterDataText("nicknames")]
        public UploadFilterData<string> PlayerNickname
        {
            get => playerNickname;
            set => playerNickname = value;
        }

        protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
        {
            // The caller must pass a TSuspiciousPokerHandFilter; any other transport filter type
            // throws InvalidCastException here.
            TSuspiciousPokerHandFilter transportFilter = (TSuspiciousPokerHandFilter)baseFilter;
            transportFilter.faces = TLConverter.PrepareNetworkNamesArray(Faces);
            // New nickname and login transport objects are created on every call, so
            // SetUploadFilterData always gets a non-null target to fill.
            transportFilter.playerNickname = new THistoryGamerNickname();
            transportFilter.playerLogin = new THistoryGamerLogin();

            SetUploadFilterData(PlayerNickname, transportFilter.playerNickname);
            SetUploadFilterData(PlayerLogin, transportFilter.playerLogin);

            // The base InitFilter runs after these three fields are set, and its result is what
            // this method returns.
            return base.InitFilter(baseFilter);
        }

        #region Reports

        /// <summary>
        /// nameof also resolves the inherited properties, so a rename in the base filter is caught
        /// at compile time.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[] {
                nameof(DatePeriod),

                nameof(Faces),
                nameof(PlayerLogin),
                nameof(PlayerNickname),
                nameof(Game),
                nameof(HighStake),
                nameof(Wallets),
                nameof(Seats),

                nameof(Loss),
                nameof(Rake),
                nameof(SuspiciousPokerHandAttributes),
            };
        }

        #endregion
    }
}
