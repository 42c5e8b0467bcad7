/*
 * Turns the per-position table statistics filter settings into a
 * TPokerTableStatisticsByPositionFilter transport object. InitFilter writes the login and nickname
 * upload filters, the face selection and a player id into the transport, then hands over to the
 * base class for the remaining fields. The player id is not serialized, so each filter instance
 * needs SetPlayerId before InitFilter runs. GetOrderProperties lists the column names the report
 * can sort by.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Fraud.TableStatisticsByPosition
{
    using Com.Torsatra.ServiceManager.BaseUI;
    using Com.Torsatra.ServiceManager.BizLogic;
    using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
    using Com.Torsatra.ServiceManager.Reports.Common;
    using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
    using Com.Torsatra.ServiceManager.TransportLayer;
    using System;
    using System.Runtime.Serialization;

    [Serializable, ClassVersion("1.1"), Paging]
    internal class PokerTableStatisticsByPositionReportFilter : BasePokerTableStatisticsByPositionReportFilter
    {
        #region Fields

        /// <summary>
        /// Marked NonSerialized, so it is left out when the filter is saved and is not restored by
        /// the serialization constructor. Only SetPlayerId fills it.
        /// </summary>
        [NonSerialized]
        private BLBaseGUID playerId;
      
        [QueryFilterSelector(QueryFilterTypeKey.HistoryGamerLogin)]
        UploadFilterData<string> playerLogin;
        
        [QueryFilterSelector(QueryFilterTypeKey.HistoryGamerNickname)]
        UploadFilterData<string> playerNickname;

        FaceFilter face;

        #endregion

        #region Constructors

        public PokerTableStatisticsByPositionReportFilter(IServer server) : base(server)
        {
        }

        /// <summary>
        /// Does not set playerId, so a deserialized filter has no player id until SetPlayerId is
        /// called.
        /// </summary>
        protected PokerTableStatisticsByPositionReportFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        protected PokerTableStatisticsByPositionReportFilter()
        {
        }

        #endregion

        #region Properties

        [FilterCategory, DisplayText("Player"), EditMaskString(EditMaskKeys.NumericRusEngListWildcards), UploadFilterDataText("logins")]
        public UploadFilterData<string> PlayerLogin
        {
            get
            {
                return playerLogin;
            }
            set
            {
                playerLogin = value;
            }
        }

        [FilterCategory, DisplayText("Nickname"), EditMaskString(EditMaskKeys.NumericRusEngListWildcards), UploadFilterDataText("nicknames")]
        public UploadFilterData<string> PlayerNickname
        {
            get
            {
                return playerNickname;
            }
            set
            {
                playerNickname = value;
            }
        }

        [FilterCategory, DisplayText("Face")]
        public FaceFilter Face
        {
            get
            {
                return face;
            }
            set
            {
                face = value;
            }
        }
    
       #endregion

        #region BL filter methods

        public void SetPlayerId(BLBaseGUID playerId)
        {
            this.playerId = playerId;
        }

        #endregion

        #region Overrides

        protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
        {
            // This is a direct cast, so the caller must pass a
            // TPokerTableStatisticsByPositionFilter or a derived type. Any other transport throws
            // InvalidCastException before a field is written.
            TPokerTableStatisticsByPositionFilter filter = (TPokerTableStatisticsByPositionFilter)baseFilter;

            filter.faces = TLConverter.PrepareNetworkNamesArray(Face);
            filter.players = TLConverter.PrepareGUIDArray(playerId);
            // New nickname and login transport objects are created on every call and passed to
            // SetUploadFilterData below as its targets. Those calls must stay after these two
            // lines.
            filter.playerNickname = new THistoryGamerNickname();
            filter.playerLogin = new THistoryGamerLogin();

            SetUploadFilterData(playerNickname, filter.playerNickname);
            SetUploadFilterData(playerLogin, filter.playerLogin);

            // The base class fills its fields after this class has filled its own, on the same
            // object, and its return value is passed back unchanged.
            return base.InitFilter(baseFilter);
        }

        /// <summary>
        /// Holds the statistics columns also listed by PlayerPokerGameStatisticsReportFilter, plus
        /// Face, PlayerLogin, PlayerNickname and PlayerPosition.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new string[]
            {
                "Date", "Face", "PlayerLogin", "PlayerNickname", "Games", "HighStake", "Wallets", "Seats", "PlayerPosition", "Attributes", "HandAttributes", "Tags", "Hands", "Net", "Bb100",
                "Vpip", "Pfr", "ThreeBetPf", "AttSteal", "FoldSteal", "StealFromCo", "StealFromBtn", "SbFoldSteal", "BbFoldSteal", "BtnFold3Bet", "FoldPfAfterR", "Cbet", "RaiseFcBet",
                "Call3Bet", "Fold3Bet", "Fold4Bet", "Fold5Bet", "FoldPostF", "CallPostF", "RaisePostF", "TotalAf", "WentToSd", "WonAtSd"
            };
        }

        #endregion
    }
}
