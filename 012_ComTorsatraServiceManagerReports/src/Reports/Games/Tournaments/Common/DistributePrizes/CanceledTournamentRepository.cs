/*
 * Wraps the server calls for canceled tournaments: reading the tournament state, listing players
 * under a rule, calculating rule parameters and distributing prizes. Each call passes a method id,
 * the repository's server and its arguments to SimplifiedServiceCall. Where a converter type is
 * given, the returned converters are unwrapped into business objects before the caller sees them.
 * Request arguments are turned into transport form first by the matching transport converters,
 * some of which read this server's session constants.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes.CanceledPlayers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes.CanceledPlayers.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes.TournamentState;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes.TournamentState.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes.Transport;
using System.Linq;
using System.Threading.Tasks;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes
{
    internal class CanceledTournamentRepository : BaseRepository
    {
        public CanceledTournamentRepository(IServer server)
            : base(server)
        {
        }

        /// <summary>
        /// The raw result holds state converters. They are replaced by the states they built, while
        /// changed objects, total record count and query id are copied into a new result.
        /// </summary>
        public async Task<AsyncCallEventArgs> GetState(BLBaseGUID tournamentId)
        {
            AsyncCallEventArgs callResult = await SimplifiedServiceCall.AsyncCallTask(
                MethodIdCM._CANCELED_TOURNAMENT_GET_STATE, server, new object[] { tournamentId },
                typeof(CanceledTournamentStateTransportConverter));

            return new AsyncCallEventArgs(
                callResult.Objects
                    .Cast<CanceledTournamentStateTransportConverter>()
                    .Select(
                        converter =>
                        {
                            return converter.TournamentState;
                        })
                    .ToList(),
                callResult.ChangedObjects, callResult.TotalRecords, callResult.QueryId);
        }

        /// <summary>
        /// Works the same way as GetState, but with player converters: the returned objects are
        /// CanceledPlayer entities, one per record from the server.
        /// </summary>
        public async Task<AsyncCallEventArgs> GetPlayers(GetPlayersArgs args)
        {
            var transportArgs = GetPlayersArgsTransportConverter.CreateTransport(args, server);

            AsyncCallEventArgs callResult = await SimplifiedServiceCall.AsyncCallTask(
                MethodIdCM._CANCELED_TOURNAMENT_GET_PLAYERS, server, new object[] { transportArgs },
                typeof(CanceledPlayerTransportConverter));

            return new AsyncCallEventArgs(
                callResult.Objects
                    .Cast<CanceledPlayerTransportConverter>()
                    .Select(
                        converter =>
                        {
                            return converter.CanceledPlayer;
                        })
                    .ToList(),
                callResult.ChangedObjects, callResult.TotalRecords, callResult.QueryId);
        }

        /// <summary>
        /// Reduces the result to at most one parameter set and pairs it with the call's loaded
        /// flag.
        /// </summary>
        public async Task<CallResult<RuleParameters>> CalculateRuleParameters(
            CalculateRuleParametersArgs args)
        {
            var transportArgs = CalculateRuleParametersArgsTransportConverter
                .CreateTransport(args, server);

            var result = await SimplifiedServiceCall.AsyncCallTask(
                MethodIdCM._CANCELED_TOURNAMENT_CALCULATE_RULE_PARAMETERS, server,
                new object[] { transportArgs }, typeof(RuleParametersTransportConverter));

            // SingleOrDefault yields null when the server returns no parameters and throws when it
            // returns more than one.
            var callResult = result.Objects
                .Cast<RuleParametersTransportConverter>()
                .Select(
                    converter =>
                    {
                        return converter.Parameters;
                    })
                .SingleOrDefault();

            return new CallResult<RuleParameters>(result.IsLoaded, callResult);
        }

        /// <summary>
        /// No converter type is passed, so the task's result is the raw call result and nothing is
        /// unwrapped. The task is returned without awaiting, so failures surface to whoever awaits
        /// it.
        /// </summary>
        public Task<AsyncCallEventArgs> DistributePrizes(DistributePrizesArgs args)
        {
            var transportArgs = DistributePrizesArgsTransportConverter
                .CreateTransport(args, server);

            return SimplifiedServiceCall.AsyncCallTask(
                MethodIdCM._CANCELED_TOURNAMENT_DISTRIBUTE_PRIZES, server,
                new object[] { transportArgs });
        }
    }
}
