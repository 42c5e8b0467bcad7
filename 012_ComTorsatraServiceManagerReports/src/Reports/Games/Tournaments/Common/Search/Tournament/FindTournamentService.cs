/*
 * Runs tournament searches for a single-object picker, in the same way as the settings search.
 * Find packs the mask and the fixed filters into BLFindTournamentsArgs, awaits the repository,
 * wraps loaded BLFoundTournament results in FoundTournamentRow, and reports them through OnFound
 * and the returned FindObjects. Both public constructors chain to a private one that sets the
 * statuses, types, session data and repository. Each then fills gameNames: one from all wallet
 * types matching the attributes, the other from a single wallet id plus a pocket id. Game names
 * are resolved once here, not on every search.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Tournament
{
    internal class FindTournamentService : IFindSingleObjectService<FoundTournamentRow>
    {
        private readonly BLSessionData sessionData;

        private readonly TournamentRepository tournamentRepository;

        private readonly TournamentStatus[] tournamentStatuses;

        private readonly IReadOnlyList<BLBaseGUID> tourneyTypeIds;

        private readonly IReadOnlyList<string> gameNames;

        /// <summary>
        /// Stays null when the wallet attributes constructor is used.
        /// </summary>
        private readonly BLBaseGUID pocketId;

        public event Action<bool, int, IReadOnlyList<FoundTournamentRow>> OnFound;

        /// <summary>
        /// The chained private constructor runs first, so sessionData is already set when this body
        /// reads it.
        /// </summary>
        public FindTournamentService(
            TournamentStatus[] tournamentStatuses,
            IReadOnlyList<BLBaseGUID> tourneyTypeIds,
            WalletAttributes walletAttributes,
            IServer server)
            : this(tournamentStatuses, tourneyTypeIds, server)
        {
            var gamesService = new PokerChineseTournamentGamesService(server);
            IReadOnlyList<BLBaseGUID> walletTypeIds = sessionData.GetWalletTypes(walletAttributes).Keys.ToList();

            gameNames = gamesService.GetGameNamesList(walletTypeIds);
        }

        public FindTournamentService(
            TournamentStatus[] tournamentStatuses,
            IReadOnlyList<BLBaseGUID> tourneyTypeIds,
            BLBaseGUID walletId,
            BLBaseGUID pocketId,
            IServer server)
            : this(tournamentStatuses, tourneyTypeIds, server)
        {
            var gamesService = new PokerChineseTournamentGamesService(server);
            // Only games for this one wallet are searched.
            gameNames = gamesService.GetGameNamesList(new[] {walletId});
            this.pocketId = pocketId;
        }

        /// <summary>
        /// Does not set gameNames; every public constructor must set it, because
        /// BLFindTournamentsArgs calls ToArray on it.
        /// </summary>
        private FindTournamentService(TournamentStatus[] tournamentStatuses, IReadOnlyList<BLBaseGUID> tourneyTypeIds, IServer server)
        {
            this.tournamentStatuses = tournamentStatuses;
            this.tourneyTypeIds = tourneyTypeIds;

            sessionData = SessionDataCache.Instance[server];

            tournamentRepository = new TournamentRepository(server);
            ServerFormatProvider = sessionData.ServerFormatProvider;
        }

        public ServerFormatProvider ServerFormatProvider { get; }

        public async Task<FindObjects<FoundTournamentRow>> Find(string mask)
        {
            // The session's status constants turn the enum statuses into server ids inside the
            // arguments object.
            var arguments = new BLFindTournamentsArgs(tourneyTypeIds, mask, tournamentStatuses, sessionData.Constants.TournamentStatuses, gameNames, pocketId);
            var asyncAsyncCallEventArgs = await tournamentRepository.FindTournament(arguments);

            if (asyncAsyncCallEventArgs.IsLoaded)
            {
                var rows = asyncAsyncCallEventArgs.Objects.Cast<BLFoundTournament>()
                    .Select(tournament => new FoundTournamentRow(tournament))
                    .ToList();

                OnFound?.Invoke(true, (int) asyncAsyncCallEventArgs.TotalRecords, rows);
                return new FindObjects<FoundTournamentRow>(rows, (int) asyncAsyncCallEventArgs.TotalRecords);
            }

            // On failure the rows argument is null, not an empty list.
            OnFound?.Invoke(false, 0, null);

            return new FindObjects<FoundTournamentRow>();
        }
    }
}
