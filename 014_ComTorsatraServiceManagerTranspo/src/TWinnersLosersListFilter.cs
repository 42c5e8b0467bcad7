/*
 * Narrows the winners and losers list by money ranges for bet, win, revenue and net external
 * operations. It also uses count ranges for hands, rounds, tournaments and visits, and filters by
 * client types, faces, remote systems, wallet type and reporting period.
 */
using System;
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TWinnersLosersListFilter
        : TReportFilter
    {
        public TDecimalRange bet;

        public TGuid[] clientTypes;

        public bool excludePlayersWithoutAnyFinancialActivity;

        public String[] faces;

        public TDecimalRange netExternalOperations;

        public TLongRange numberOfHands;

        public TLongRange numberOfRounds;

        public TLongRange numberOfTournaments;

        public TLongRange numberOfVisits;

        public TGuid[] remoteSystems;

        public TDateRange reportingPeriod;

        public TDecimalRange revenue;

        /// <summary>
        /// The five show* fields are plain bools, so they default to false when not set.
        /// </summary>
        public bool showCasinoGames;

        public bool showClubGames;

        public bool showExternalFinancialOperations;

        public bool showRemoteGamesOfSystems;

        public bool showTournaments;

        public TGuid walletType;

        public TDecimalRange win;
    }
}
