/*
 * Builds the transport filter for a player-level poker game statistics report. GetTransport
 * creates a TPlayerPokerGameStatisticsFilter, puts the selected player ids on it and passes it
 * through the base classes' InitFilter chain. That chain fills the statistics ranges and the
 * shared fields.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.GameStatistics
{
    using System;
    using BaseUI;
    using BizLogic;
    using Com.Torsatra.ServiceManager.Reports.Base;
    using TransportLayer;
    using System.Runtime.Serialization;
    using Com.Torsatra.ServiceManager.Reports.Common;

    [Serializable, ClassVersion("1.4"), Paging]
    internal class PlayerPokerGameStatisticsReportFilter : BasePokerGameStatisticsTableReportFilter, IGUIDListFilter
    {
        #region Fields
        
        /// <summary>
        /// Not serialized, so a saved filter carries no player ids. They must be set through Ids
        /// before GetTransport is called.
        /// </summary>
        [NonSerialized]
        private BLGUIDList playerIds;

        #endregion

        #region Constructors

        /// <summary>
        /// All three constructors are protected, so instances come only from derived types or
        /// through reflection.
        /// </summary>
        protected PlayerPokerGameStatisticsReportFilter(IServer server) : base(server)
        {
        }

        protected PlayerPokerGameStatisticsReportFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        protected PlayerPokerGameStatisticsReportFilter()
        {
        }

        #endregion

        #region Properties

        public BLGUIDList Ids
        {
            get
            {
                return playerIds;
            }
            set
            {
                playerIds = value;
            }
        }

        #endregion

        #region Overrides

        public override object GetTransport()
        {
            // A new transport is created on each call. The players are set on it before InitFilter
            // adds the statistics and base fields.
            TPlayerPokerGameStatisticsFilter transport = new TPlayerPokerGameStatisticsFilter();
            transport.players = TLConverter.PrepareGUIDArray(Ids);
          
            return InitFilter(transport);
        }

        /// <summary>
        /// Lists the same columns as the by-position report, minus Face, PlayerLogin,
        /// PlayerNickname and PlayerPosition.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new string[]
            {
                "Date", "Games", "HighStake", "Wallets", "Seats", "Attributes", "HandAttributes", "Tags", "Hands", "Net", "Bb100",
                "Vpip", "Pfr", "ThreeBetPf", "AttSteal", "FoldSteal", "StealFromCo", "StealFromBtn", "SbFoldSteal", "BbFoldSteal", "BtnFold3Bet", "FoldPfAfterR", "Cbet", "RaiseFcBet",
                "Call3Bet", "Fold3Bet", "Fold4Bet", "Fold5Bet", "FoldPostF", "CallPostF", "RaisePostF", "TotalAf", "WentToSd", "WonAtSd"
            };
        }

        #endregion
    }
}
