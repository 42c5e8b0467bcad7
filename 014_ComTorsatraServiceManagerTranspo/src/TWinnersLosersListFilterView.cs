/*
 * Carries the same criteria as TWinnersLosersListFilter under identical names, adding
 * allClientTypes and allFaces flags beside the client type and face lists.
 */
using System;
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TWinnersLosersListFilterView
        : TReportFilterView
    {
        public bool allClientTypes;

        public bool allFaces;

        /// <summary>
        /// Money criteria are TDecimalRange and counts are TLongRange, matching the request filter
        /// type for type.
        /// </summary>
        public TDecimalRange bet;

        public TGuid[] clientTypes;

        public bool excludePlayersWithoutAnyFinancialActivity;

        public String[] faces;

        public TDecimalRange netExternalOperations;

        public TLongRange numberOfHands;

        public TLongRange numberOfRounds;

        public TLongRange numberOfTournaments;

        public TLongRange numberOfVisits;

        /// <summary>
        /// remoteSystems gets no all* flag here, unlike clientTypes and faces.
        /// </summary>
        public TGuid[] remoteSystems;

        public TDateRange reportingPeriod;

        public TDecimalRange revenue;

        public bool showCasinoGames;

        public bool showClubGames;

        public bool showExternalFinancialOperations;

        public bool showRemoteGamesOfSystems;

        public bool showTournaments;

        public TGuid walletType;

        public TDecimalRange win;
    }
}
