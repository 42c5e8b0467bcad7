/*
 * Copies the report-type identifiers carried by a TRequestedReportTypes transport object into
 * twenty-seven BLBaseGUID properties, one per report kind. The constructor builds each value once,
 * passing 0 as the first argument and the matching transport member as the second. The properties
 * are get-only, so none can be reassigned afterwards. Callers build one instance from the
 * transport object and then read report identifiers by property name instead of reading transport
 * fields.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLRequestedReportTypes 
    {
        /// <summary>
        /// Reads each report member of the argument exactly once. The assignments do not depend on
        /// each other, so their order here differs from the property order below with no effect.
        /// There is no null check: if a null reference is passed, the first member access throws
        /// and no instance is returned.
        /// </summary>
        public BLRequestedReportTypes(TRequestedReportTypes requestedReportTypes) 
        {
            ActivePlayersList = new BLBaseGUID(0, requestedReportTypes.ACTIVE_PLAYERS_LIST);
            PlayersDepositLimits = new BLBaseGUID(0, requestedReportTypes.PLAYERS_DEPOSIT_LIMITS);
            LotteryTickets = new BLBaseGUID(0, requestedReportTypes.LOTTERY_TICKETS);
            PlayersExclusions = new BLBaseGUID(0, requestedReportTypes.PLAYERS_EXCLUSIONS);
            WinnersLosersList = new BLBaseGUID(0, requestedReportTypes.WINNERS_LOSERS_LIST);
            ComppointsEarnings = new BLBaseGUID(0, requestedReportTypes.COMPPOINTS_EARNINGS);
            MonthlyRevenueFromPlayers = new BLBaseGUID(0, requestedReportTypes.MONTHLY_REVENUE_FROM_PLAYERS);
            RevenuePerCountry = new BLBaseGUID(0, requestedReportTypes.REVENUE_PER_COUNTRY);
            RevenuePerFace = new BLBaseGUID(0, requestedReportTypes.REVENUE_PER_FACE);
            Transactions = new BLBaseGUID(0, requestedReportTypes.TRANSACTIONS);
            GameBalanceForCoins = new BLBaseGUID(0, requestedReportTypes.GAME_BALANCE_FOR_COINS);            
            AgentPlayersBalance = new BLBaseGUID(0, requestedReportTypes.AGENT_PLAYERS_BALANCE);
            // RevenuePerClientType takes its value from the REVENUE_PER_CLIENT_FROM_CASINO_GAMES
            // member, so the property name and the transport name do not match word for word.
            // Search by either name when tracing where a report identifier comes from.
            RevenuePerClientType = new BLBaseGUID(0, requestedReportTypes.REVENUE_PER_CLIENT_FROM_CASINO_GAMES);
            RevenuePerCountryHouseAndRemoteCurrencies = new BLBaseGUID(0, requestedReportTypes.REVENUE_PER_COUNTRY_HOUSE_AND_REMOTE_CURRENCIES);
            PlayersStackInActiveTournaments = new BLBaseGUID(0, requestedReportTypes.PLAYERS_STACK_IN_ACTIVE_TOURNAMENTS);
            RevenuePerFaceByDays = new BLBaseGUID(0, requestedReportTypes.REVENUE_PER_FACE_BY_DAYS);
            RakeForStakes = new BLBaseGUID(0, requestedReportTypes.RAKE_FOR_STAKES);
            RevenuePerClientFromClub = new BLBaseGUID(0, requestedReportTypes.REVENUE_PER_CLIENT_FROM_CLUB);
            RevenuePerClientFromClubByDays = new BLBaseGUID(0, requestedReportTypes.REVENUE_PER_CLIENT_FROM_CLUB_BY_DAYS);
            TournamentStatistics = new BLBaseGUID(0, requestedReportTypes.TOURNAMENT_STATISTICS);
            ExportOperations = new BLBaseGUID(0, requestedReportTypes.EXPORT_OPERATIONS);
            PlayersBalanceTurnoverPerFace = new BLBaseGUID(0, requestedReportTypes.PLAYERS_BALANCE_TURNOVER_PER_FACE);
            TopPlayers = new BLBaseGUID(0, requestedReportTypes.TOP_PLAYERS);
            RevenueFromMicroGamingBingo = new BLBaseGUID(0, requestedReportTypes.REVENUE_FROM_MICROGAMING_BINGO);
            RevenuePerSlotMachineAvailabilityType =
                new BLBaseGUID(0, requestedReportTypes.REVENUE_PER_SLOT_MACHINE_AVAILABILITY_TYPE);
            TableGamesStatistics = new BLBaseGUID(0, requestedReportTypes.TABLE_GAMES_STATISTICS);
            FaceBalanceTurnoverPerMoneyType = new BLBaseGUID(0, requestedReportTypes.FACE_BALANCE_TURNOVER_PER_MONEY_TYPE);
        }

        /// <summary>
        /// These are get-only auto-properties, so the compiler allows assignment only in the
        /// constructor. A new report type therefore needs both a property here and an assignment
        /// above; if the assignment is left out, the property stays null for the life of the
        /// instance.
        /// </summary>
        public BLBaseGUID ActivePlayersList { get; }
        public BLBaseGUID PlayersDepositLimits { get; }
        public BLBaseGUID PlayersExclusions { get; }
        public BLBaseGUID WinnersLosersList { get; }
        public BLBaseGUID ComppointsEarnings { get; }
        public BLBaseGUID MonthlyRevenueFromPlayers { get; }
        public BLBaseGUID RevenuePerCountry { get; }
        public BLBaseGUID RevenuePerFace { get; }
        public BLBaseGUID Transactions { get; }
        public BLBaseGUID LotteryTickets { get; }
        public BLBaseGUID GameBalanceForCoins { get; }
        public BLBaseGUID AgentPlayersBalance { get; }
        public BLBaseGUID RevenuePerClientType { get; }
        public BLBaseGUID RevenuePerCountryHouseAndRemoteCurrencies { get; }
        public BLBaseGUID PlayersStackInActiveTournaments { get; }
        public BLBaseGUID RevenuePerFaceByDays { get; }
        public BLBaseGUID RakeForStakes { get; }
        public BLBaseGUID RevenuePerClientFromClub { get; }
        public BLBaseGUID RevenuePerClientFromClubByDays { get; }
        public BLBaseGUID TournamentStatistics { get; }
        public BLBaseGUID ExportOperations { get; }
        public BLBaseGUID PlayersBalanceTurnoverPerFace { get; }
        public BLBaseGUID TopPlayers { get; }
        public BLBaseGUID RevenueFromMicroGamingBingo { get; }
        public BLBaseGUID RevenuePerSlotMachineAvailabilityType { get; }
        public BLBaseGUID TableGamesStatistics { get; }
        public BLBaseGUID FaceBalanceTurnoverPerMoneyType { get; }

    }
}
