/*
 * Runs tournament setting searches for a single-object picker. Find builds
 * BLFindTournamentSettingsArgs from the typed mask, the status and type filters fixed at
 * construction, game names for the wallet attributes and the session's status constants, then
 * awaits the repository. Loaded results are cast to BLFoundTournamentSetting, wrapped in
 * FoundTournamentSettingRow, and passed out twice: through OnFound and in the returned
 * FindObjects, both with the total record count. On failure OnFound gets false, 0 and null, and an
 * empty FindObjects is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Common;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Setting
{
    internal class FindTournamentSettingService : IFindSingleObjectService<FoundTournamentSettingRow>
    {
        private readonly BLSessionData sessionData;

        private readonly TournamentSettingRepository tournamentSettingRepository;

        private readonly IReadOnlyList<TourneySettingStatus> tournamentSettingsStatusIds;

        private readonly IReadOnlyList<BLBaseGUID> tourneySettingsTypeIds;

        private readonly WalletAttributes walletAttributes;

        private readonly PokerChineseTournamentGamesService gamesService;

        /// <summary>
        /// Arguments are the success flag, the total record count and the rows. It is raised before
        /// Find returns.
        /// </summary>
        public event Action<bool, int, IReadOnlyList<FoundTournamentSettingRow>> OnFound;

        public FindTournamentSettingService(
            IReadOnlyList<TourneySettingStatus> tournamentSettingsStatusIds,
            IReadOnlyList<BLBaseGUID> tourneySettingsTypeIds,
            WalletAttributes walletAttributes,
            IServer server)
        {
            this.tournamentSettingsStatusIds = tournamentSettingsStatusIds;
            this.tourneySettingsTypeIds = tourneySettingsTypeIds;
            this.walletAttributes = walletAttributes;

            // Session data is looked up once for the server and reused by every Find call.
            sessionData = SessionDataCache.Instance[server];
            tournamentSettingRepository = new TournamentSettingRepository(server);
            gamesService = new PokerChineseTournamentGamesService(server);
            ServerFormatProvider = sessionData.ServerFormatProvider;
        }

        public ServerFormatProvider ServerFormatProvider { get; }

        /// <summary>
        /// Called on each Find, so the wallet types are read again from session data per search.
        /// The dictionary keys serve as the wallet type ids.
        /// </summary>
        private IReadOnlyList<string> GetGameNames()
        {
            IReadOnlyList<BLBaseGUID> walletTypeIds = sessionData.GetWalletTypes(walletAttributes).Keys.ToList();

            return gamesService.GetGameNamesList(walletTypeIds);
        }

        public async Task<FindObjects<FoundTournamentSettingRow>> Find(string mask)
        {
            var arguments = new BLFindTournamentSettingsArgs(tourneySettingsTypeIds, mask, tournamentSettingsStatusIds, GetGameNames(), sessionData.Constants.TourneySettingsStatuses);
            var asyncAsyncCallEventArgs = await tournamentSettingRepository.FindTournamentSettings(arguments);

            if (asyncAsyncCallEventArgs.IsLoaded)
            {
                var rows = asyncAsyncCallEventArgs.Objects.Cast<BLFoundTournamentSetting>()
                    .Select(tournament => new FoundTournamentSettingRow(tournament)).ToList();

                // TotalRecords is narrowed to int for both the event and the result.
                OnFound?.Invoke(true, (int) asyncAsyncCallEventArgs.TotalRecords, rows);
                return new FindObjects<FoundTournamentSettingRow>(rows, (int) asyncAsyncCallEventArgs.TotalRecords);
            }

            // The failure path passes null rows, not an empty list, so handlers must test the flag
            // first.
            OnFound?.Invoke(false, 0, null);

            return new FindObjects<FoundTournamentSettingRow>();
        }
    }
}
