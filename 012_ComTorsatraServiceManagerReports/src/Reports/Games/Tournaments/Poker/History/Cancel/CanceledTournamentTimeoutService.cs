/*
 * Gets how long cancelled tournaments are shown, as whole minutes, by dividing the repository's
 * value by 60,000. A loaded result goes through GetMinutes. Any other outcome returns the default
 * of 15, and so does any exception, which is first passed to MessageHelper.ProcessError.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Cancel
{
    public class CanceledTournamentTimeoutService
    {
        private const int DefaultMinTimeout = 15;
        private const int Milliseconds = 60_000;
        private readonly TournamentRepository tournamentRepository;

        internal CanceledTournamentTimeoutService(TournamentRepository tournamentRepository)
        {
            this.tournamentRepository = tournamentRepository;
        }

        public async Task<int> GetShowCanceledTournamentsTimeout()
        {
            try
            {
                var result = await tournamentRepository.GetShowCanceledTournamentsTimeout();
                
                if (result.IsLoaded)
                {
                    return GetMinutes(result);
                }
            }
            catch (Exception e)
            {
                MessageHelper.ProcessError(e);
            }

            return DefaultMinTimeout;
        }

        private static int GetMinutes(CommManagers.DictionaryService.DictionaryServiceResult<long?> result)
        {
            // First throws on an empty Objects list, but the caller's try catches that, so the
            // caller still returns the default.
            long? miliseconds = result.Objects.First();
            if (miliseconds == null)
            {
                return DefaultMinTimeout;
            }

            long totalMiliseconds = miliseconds.Value;
            // Integer division truncates and any remainder rounds up. For example, 90,000 gives 1
            // and then 2, 120,000 gives exactly 2, and 0 gives 0 rather than the default.
            var minutes = (int)(totalMiliseconds / Milliseconds);
            if (totalMiliseconds % Milliseconds > 0)
            {
                minutes++;
            }

            return minutes;
        }
    }
}
