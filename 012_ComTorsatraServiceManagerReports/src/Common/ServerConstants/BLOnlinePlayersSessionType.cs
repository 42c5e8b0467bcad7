/*
 * Builds BLGuid values for eight online player session types from the transport object and groups
 * them into two lists, so callers can ask whether a session type belongs to table play or to
 * tournament play. The constructor assigns the individual fields first and only then builds the
 * lists from them. As a result, the lists hold the same values that the properties return.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.TransportLayer;
using BLGuid = Com.Torsatra.ServiceManager.BizLogic.BLBaseGUID;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLOnlinePlayersSessionType
    {
        /// <summary>
        /// Membership is tested with Contains, which uses the default equality of BLBaseGUID. A
        /// session type that is in neither list makes both methods return false.
        /// </summary>
        private readonly ICollection<BLGuid> tableSession;
        public bool IsTableSession(BLGuid sessionType) => this.tableSession.Contains(sessionType);

        private readonly List<BLGuid> tournamentSession;
        public bool IsTournamentSession(BLGuid sessionType) => this.tournamentSession.Contains(sessionType);

        private readonly BLGuid rummy;
        private readonly BLGuid poker;
        private readonly BLGuid chinese;
        private readonly BLGuid chinesePokerSnG;
        private readonly BLGuid chinesePokerTournament;
        private readonly BLGuid pokerSnG;
        private readonly BLGuid pokerTournament;
        private readonly BLGuid pokerWindfall;

        public BLOnlinePlayersSessionType(TOnlinePlayersSessionType transport)
        {
            this.rummy = new BLGuid(0, transport.RUMMY_TABLE);
            this.poker = new BLGuid(0, transport.POKER_TABLE);
            this.chinese = new BLGuid(0, transport.CHINESE_POKER_TABLE);
            this.chinesePokerSnG = new BLGuid(0, transport.CHINESE_POKER_SITNGO);
            this.chinesePokerTournament = new BLGuid(0, transport.CHINESE_POKER_TOURNAMENT);
            this.pokerSnG = new BLGuid(0, transport.POKER_SITNGO);
            this.pokerTournament = new BLGuid(0, transport.POKER_TOURNAMENT);
            this.pokerWindfall = new BLGuid(0, transport.POKER_WINDFALL);

            // Rummy, poker and Chinese poker tables form the table group. This step must run after
            // the fields above are assigned, or the list would capture unassigned default values.
            this.tableSession = new List<BLGuid>
                                    {
                                        this.poker, this.chinese, this.rummy
                                    };

            // The other five types, including POKER_WINDFALL, form the tournament group, so each
            // of the eight fields is placed in one of the two lists.
            this.tournamentSession = new List<BLGuid>
                                    {
                                        this.chinesePokerSnG,
                                        this.chinesePokerTournament,
                                        this.pokerSnG,
                                        this.pokerTournament,
                                        this.pokerWindfall
                                    };
        }

        public BLGuid Rummy => this.rummy;

        public BLGuid Poker => this.poker;

        public BLGuid Chinese => this.chinese;

        public BLGuid ChinesePokerSnG => this.chinesePokerSnG;

        public BLGuid ChinesePokerTournament => this.chinesePokerTournament;

        public BLGuid PokerSnG => this.pokerSnG;

        public BLGuid PokerTournament => this.pokerTournament;

        public BLGuid PokerWindfall => this.pokerWindfall;
    }
}
