/*
 * Converts a transport-layer report filter view, as received for a requested report, into the
 * matching business-logic filter view used by the rest of the reports code. A single static method
 * tests the incoming object against one transport type after another. On the first match it builds
 * the corresponding view from the typed transport and the server connection. Nothing is cached or
 * shared between calls, so each call allocates a fresh view. A transport type not listed ends in a
 * TorsatraException that names its runtime type.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.ActivePlayersList;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.AgentPlayersBalance;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.CompPointsEarnings;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.ExportOperations;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.FaceBalanceTurnoverPerMoneyType;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.GameBalanceForCoins;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.LotteryTickets;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.MonthlyRevenueFromPlayers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.PlayerDepositLimits;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.PlayerExclusions;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.PlayersBalanceTurnoverPerFace;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.PlayersStackInActiveTournaments;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RakesForStakes;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RevenueFromMicrogamingBingo;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RevenuePerClientFromClub;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RevenuePerClientFromClubByDaysFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RevenuePerClientType;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RevenuePerCountry;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RevenuePerCountryHouseAndRemoteCurrencies;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RevenuePerFace;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RevenuePerFaceByDays;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RevenuePerSlotMachine;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.TableGamesStatistics;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.TopPlayers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.TournamentStatistics;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.TransactionsReport;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.WinnersLosersList;
using Com.Torsatra.ServiceManager.TransportLayer;
using AgentPlayersBalance = Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.AgentPlayersBalance;
using ExportOperations = Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.ExportOperations;
using FaceBalanceTurnoverPerMoneyType = Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.FaceBalanceTurnoverPerMoneyType;
using LotteryTickets = Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.LotteryTickets;
using MonthlyRevenueFromPlayers = Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.MonthlyRevenueFromPlayers;
using PlayerDepositLimits = Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.PlayerDepositLimits;
using PlayerExclusions = Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.PlayerExclusions;
using PlayersBalanceTurnoverPerFace = Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.PlayersBalanceTurnoverPerFace;
using PlayersStackInActiveTournaments = Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.PlayersStackInActiveTournaments;
using RakesForStakes = Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RakesForStakes;
using RevenueFromMicrogamingBingo = Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RevenueFromMicrogamingBingo;
using RevenuePerClientFromClub = Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RevenuePerClientFromClub;
using RevenuePerClientFromClubByDaysFilter = Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RevenuePerClientFromClubByDaysFilter;
using RevenuePerClientType = Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RevenuePerClientType;
using RevenuePerCountry = Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RevenuePerCountry;
using RevenuePerCountryHouseAndRemoteCurrencies = Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RevenuePerCountryHouseAndRemoteCurrencies;
using RevenuePerFace = Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RevenuePerFace;
using RevenuePerFaceByDays = Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RevenuePerFaceByDays;
using RevenuePerSlotMachine = Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RevenuePerSlotMachine;
using TableGamesStatistics = Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.TableGamesStatistics;
using TopPlayers = Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.TopPlayers;
using TournamentStatistics = Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.TournamentStatistics;
using TransactionsReport = Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.TransactionsReport;
using WinnersLosersList = Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.WinnersLosersList;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.ViewReport
{
	/// <summary>
	/// Static and stateless, so any caller holding a transport filter view and a server can use it
	/// without setup or ordering concerns.
	/// </summary>
	internal static class RequestedReportTransportFactory
	{
		/// <summary>
		/// Returns a new view wrapping the given transport, and passes the server unchanged into
		/// every constructor so the built view works against the same server. Supporting another
		/// report filter means adding one more type test and its constructor before the final
		/// throw; otherwise that filter's transport reaches the exception. A null transport fails
		/// every `is` test and then throws a NullReferenceException from GetType() at the end, not
		/// the TorsatraException.
		/// </summary>
		public static BLBaseReportFilterView GetViewTypes(TReportFilterView transport, IServer server)
		{
			// Each check uses a type pattern, which is true only for a non-null instance of that
			// type or of a type derived from it. The pattern binds the cast result to a local, so
			// the constructor receives the concrete transport type without a separate cast.
			if (transport is TActivePlayersListFilterView activePlayersListTransport)
			{
				// Returning at once means at most one view is built per call and the later checks
				// are never evaluated.
				return new BLActivePlayersListFilterView(activePlayersListTransport, server);
			}

			if (transport is TAgentPlayersBalanceFilterView agentPlayersBalanceTransport)
			{
				return new BLAgentPlayersBalanceFilterView(agentPlayersBalanceTransport, server);
			}

			if (transport is TCompPointsEarningsFilterView compPointsEarningsTransport)
			{
				return new BLCompPointsEarningsFilterView(compPointsEarningsTransport, server);
			}

			if (transport is TGameBalanceForCoinsFilterView gameBalanceForCoinsFilterTransport)
			{
				return new BLGameBalanceForCoinsFilterView(gameBalanceForCoinsFilterTransport, server);
			}
			
			if (transport is TLotteryTicketsFilterView lotteryTicketsTransport)
			{
				return new BLLotteryTicketsFilterView(lotteryTicketsTransport, server);
			}

			if (transport is TMonthlyRevenueFromPlayersFilterView monthlyRevenueFromPlayersTransport)
			{
				return new BLMonthlyRevenueFromPlayersFilterView(monthlyRevenueFromPlayersTransport, server);
			}
			
			if (transport is TPlayerDepositLimitsFilterView playerDepositLimitsTransport)
			{
				return new BLPlayerDepositLimitsFilterView(playerDepositLimitsTransport, server);
			}

			if (transport is TPlayerExclusionsFilterView playerExclusionsTransport)
			{
				return new BLPlayerExclusionsFilterView(playerExclusionsTransport, server);
			}

			if (transport is TPlayersStackInActiveTournamentsFilterView playersStackInActiveTournamentsTransport)
			{
				return new BLPlayersStackInActiveTournamentsFilterView(playersStackInActiveTournamentsTransport, server);
			}
			
			if (transport is TRakesForStakesFilterView rakesForStakesTransport)
			{
				return new BLRakesForStakesFilterView(rakesForStakesTransport, server);
			}

			// The plain club revenue filter and its by-days variant are separate transport types
			// checked one after the other. Each goes to its own business-logic view, so a by-days
			// transport only lands here if its type also satisfies this earlier pattern.
			if (transport is TRevenuePerClientFromClubFilterView revenuePerClientFromClubTransport)
			{
				return new BLRevenuePerClientFromClubFilterView(revenuePerClientFromClubTransport, server);
			}			
			
			if (transport is TRevenuePerClientFromClubByDaysFilterView revenuePerClientFromClubTransports)
			{
				return new BLRevenuePerClientFromClubByDaysFilterView(revenuePerClientFromClubTransports, server);
			}	

			if (transport is TRevenuePerClientTypeFilterView revenuePerClientTypeTransport)
			{
				return new BLRevenuePerClientTypeFilterView(revenuePerClientTypeTransport, server);
			}

			// The house-and-remote-currencies country filter is tested well ahead of the plain
			// country filter below. Because the first matching pattern wins, this order decides
			// the result whenever an object satisfies more than one of these checks.
			if (transport is TRevenuePerCountryHouseAndRemoteCurrenciesFilterView revenuePerCountryHouseAndRemoteCurrenciesTransport)
			{
				return new BLRevenuePerCountryHouseAndRemoteCurrenciesFilterView(revenuePerCountryHouseAndRemoteCurrenciesTransport, server);
			}
			
			// The by-days face filter is tested just before the plain face filter. If the by-days
			// type derived from the plain one, this order is what would still send it to its own
			// view rather than the plain face view.
			if (transport is TRevenuePerFaceByDaysFilterView revenuePerFaceByDaysTransport)
			{
				return new BLRevenuePerFaceByDaysFilterView(revenuePerFaceByDaysTransport, server);
			}
			
			if (transport is TRevenuePerFaceFilterView revenuePerFaceTransport)
			{
				return new BLRevenuePerFaceFilterView(revenuePerFaceTransport, server);
			}
			
			if (transport is TTransactionsReportFilterView transactionsReportTransport)
			{
				return new BLTransactionsReportFilterView(transactionsReportTransport, server);
			}
			
			if (transport is TWinnersLosersListFilterView winnersLosersListTransport)
			{
				return new BLWinnersLosersListFilterView(winnersLosersListTransport, server);
			}
			
			// The plain country check comes after the house-and-remote-currencies check. Moving it
			// above that check would only change behaviour if a transport matched both patterns.
			if (transport is TRevenuePerCountryFilterView revenuePerCountryTransport)
			{
				return new BLRevenuePerCountryFilterView(revenuePerCountryTransport, server);
			}
			
			if (transport is TTournamentStatisticsFilterView tournamentStatisticsTransport)
			{
				return new BLTournamentStatisticsFilterView(tournamentStatisticsTransport, server);
			}
			
			if (transport is TExportOperationsFilterView exportOperationsTransport)
			{
				return new BLExportOperationsFilterView(exportOperationsTransport, server);
			}
			
			if (transport is TPlayersBalanceTurnoverPerFaceFilterView playersBalanceTurnoverPerFaceTransport)
			{
				return new BLPlayersBalanceTurnoverPerFaceFilterView(playersBalanceTurnoverPerFaceTransport, server);
			}
			
			// Worked example: a TTopPlayersFilterView that matches none of the 22 checks above
			// reaches this 23rd test, binds here and returns a BLTopPlayersFilterView. The checks
			// below it are then skipped. Cost grows with a type's position in the chain, since
			// every earlier pattern is evaluated first.
			if (transport is TTopPlayersFilterView topPlayersTransport)
			{
				return new BLTopPlayersFilterView(topPlayersTransport, server);
			}
			
			if (transport is TRevenueFromMicrogamingBingoFilterView revenueFromMicrogamingBingoTransport)
			{
				return new BLRevenueFromMicrogamingBingoFilterView(revenueFromMicrogamingBingoTransport, server);
			}
			
			// From here on, the constructed classes carry no BL prefix. They are still returned as
			// BLBaseReportFilterView, so each must be assignable to that base type for the method
			// to compile.
			if (transport is TRevenuePerSlotMachineAvailabilityTypeFilterView revenuePerSlotMachineAvailabilityTypeTransport)
			{
				return new RevenuePerSlotMachineAvailabilityTypeFilterView(revenuePerSlotMachineAvailabilityTypeTransport, server);
			}
			
			if (transport is TTableGamesStatisticsFilterView tableGamesStatisticsTransport)
			{
				return new TableGamesStatisticsFilterView(tableGamesStatisticsTransport, server);
			}
			
			if (transport is TFaceBalanceTurnoverPerMoneyTypeFilterView faceBalanceTurnoverPerMoneyTypeTransport)
			{
				return new FaceBalanceTurnoverPerMoneyTypeFilterView(faceBalanceTurnoverPerMoneyTypeTransport, server);
			}
			
			// Reached only when none of the 27 checks above matched. An example is a filter type
			// that exists in the transport layer but was never listed here. The message includes
			// the runtime type so that the unsupported filter can be identified.
			throw new TorsatraException($"Unsupported type: {transport.GetType()}");
		}
	}
}
