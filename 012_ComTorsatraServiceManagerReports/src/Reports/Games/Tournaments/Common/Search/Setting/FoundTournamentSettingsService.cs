/*
 * Loads tournament settings for a list of ids through the repository and returns them in a
 * ListCallResult. A null list throws ArgumentNullException and an empty list throws
 * TorsatraException, both before any request is made. A load that reports not loaded returns the
 * shared empty result rather than throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings;
using Com.Torsatra.ServiceManager.General;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Setting
{
    internal class FoundTournamentSettingsService
    {
        private readonly TournamentSettingRepository tournamentSettingRepository;

        public FoundTournamentSettingsService(IServer server)
        {
            tournamentSettingRepository = new TournamentSettingRepository(server);
        }

        public async Task<ListCallResult<BLFoundTournamentSetting>> GetFoundTournamentSettings(IReadOnlyList<BLBaseGUID> tournamentSettings)
        {
            if (tournamentSettings == null)
            {
                throw new ArgumentNullException(nameof(tournamentSettings));
            }

            if (!tournamentSettings.Any())
            {
                throw new TorsatraException("tournamentSettings cant be empty");
            }

            // The list is copied with ToList, because the repository call receives a list rather
            // than the read-only interface.
            var asyncAsyncCallEventArgs = await tournamentSettingRepository.FindTournamentSettingsByIds(tournamentSettings.ToList());

            if (!asyncAsyncCallEventArgs.IsLoaded)
            {
                return ListCallResult<BLFoundTournamentSetting>.EmptyList;
            }

            // Cast throws InvalidCastException if the repository returns any other object type.
            var rows = asyncAsyncCallEventArgs.Objects
                .Cast<BLFoundTournamentSetting>()
                .ToList();

            return new ListCallResult<BLFoundTournamentSetting>(rows);
        }
    }
}
