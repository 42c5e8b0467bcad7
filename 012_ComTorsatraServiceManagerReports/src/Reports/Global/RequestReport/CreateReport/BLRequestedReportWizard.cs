/*
 * Pairs a requested report filter with its report type identifier. The constructor resolves the
 * type once, from the filter's runtime class, against the server's RequestedReportTypes constants.
 * CreateTransport then packs the filter's transport and the prepared GUID into the request object.
 * A filter class with no arm in the mapping fails at construction with a TorsatraException, so
 * every new filter class needs an arm here before a wizard can be built for it.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.LotteryTickets;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.PlayerDepositLimits;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.PlayerExclusions;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.PlayersBalanceTurnoverPerFace;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.PlayersStackInActiveTournaments;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RakesForStakes;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RevenueFromMicrogamingBingo;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RevenuePerClientFromClubByDaysFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RevenuePerClientFromClubFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RevenuePerClientType;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RevenuePerCountry;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RevenuePerFace;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RevenuePerFaceByDays;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RevenuePerSlotMachine;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.TopPlayers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.TournamentStatistics;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.TransactionsReport;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.WinnersLosersList;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.CreateReport
{
    /// <summary>
    /// A report request: the filter and the report type the server builds from it. The type is
    /// found from the filter's class.
    /// </summary>
    internal class BLRequestedReportWizard
    {
        public BLRequestedReportWizard(BLBaseRequestReportFilter filter, IServer server)
        {
            Filter = filter;
            // The type is fixed here, using the constants cached for this server; it is not
            // recomputed later.
            ReportType = GetReportType(filter, SessionDataCache.Instance[server].Constants.RequestedReportTypes);
        }

        /// <summary>
        /// Get-only, so the filter paired with the resolved type cannot be swapped afterwards.
        /// </summary>
        public BLBaseRequestReportFilter Filter { get; }

        /// <summary>
        /// The identifier taken from the server's constants for the filter's class.
        /// </summary>
        public BLBaseGUID ReportType { get; }

        public TRequestedReportWizard CreateTransport()
        {
            // The filter's transport is built at send time, not at construction, so changes made
            // to the filter in between are included.
            return new TRequestedReportWizard
            {
                filter = Filter.CreateTransport(),
                reportType = TLConverter.PrepareGuid(ReportType)
            };
        }

        /// <summary>
        /// The country filter derives from the face filter, so it is checked first.
        /// </summary>
        private static BLBaseGUID GetReportType(BLBaseRequestReportFilter filter, BLRequestedReportTypes types)
        {
            // Each arm is a type pattern and the first match wins, so a subclass must come before
            // any base class it derives from. For example, a BLRevenuePerCountryFilter stops at
            // its own arm and never reaches BLRevenuePerFaceFilter. An unmatched class reaches the
            // last arm and throws.
            return filter switch
            {
                BLLotteryTicketsFilter => types.LotteryTickets,
                BLPlayerDepositLimitsFilter => types.PlayersDepositLimits,
                BLPlayerExclusionsFilter => types.PlayersExclusions,
                BLPlayersBalanceTurnoverPerFaceFilter => types.PlayersBalanceTurnoverPerFace,
                BLPlayersStackInActiveTournamentsFilter => types.PlayersStackInActiveTournaments,
                BLRakesForStakesFilter => types.RakeForStakes,
                BLRevenueFromMicrogamingBingoFilter => types.RevenueFromMicroGamingBingo,
                BLRevenuePerClientFromClubByDaysFilter => types.RevenuePerClientFromClubByDays,
                BLRevenuePerClientFromClubFilter => types.RevenuePerClientFromClub,
                BLRevenuePerClientTypeFilter => types.RevenuePerClientType,
                BLRevenuePerCountryFilter => types.RevenuePerCountry,
                BLRevenuePerFaceFilter => types.RevenuePerFace,
                BLRevenuePerFaceByDaysFilter => types.RevenuePerFaceByDays,
                RevenuePerSlotMachineAvailabilityTypeFilter => types.RevenuePerSlotMachineAvailabilityType,
                BLTopPlayersFilter => types.TopPlayers,
                BLTournamentStatisticsFilter => types.TournamentStatistics,
                BLTransactionsReportFilter => types.Transactions,
                BLWinnersLosersListFilter => types.WinnersLosersList,
                _ => throw new TorsatraException($"Unsupported filter: {filter.GetType()}")
            };
        }
    }
}
