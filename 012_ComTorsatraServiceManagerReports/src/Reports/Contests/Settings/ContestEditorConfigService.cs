/*
 * Returns the contest editor configuration for one server, fetching it from the repository on the
 * first successful call and serving it from the session cache afterwards.
 */
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings
{
    internal class ContestEditorConfigService
    {
        private readonly IServer server;

        private readonly ContestSettingRepository contestSettingRepository;

        private readonly SessionDataCache sessionDataCache;

        public ContestEditorConfigService(ContestSettingRepository contestSettingRepository, SessionDataCache sessionDataCache,
            IServer server)
        {
            this.contestSettingRepository = contestSettingRepository;
            this.sessionDataCache = sessionDataCache;
            this.server = server;
        }

        public async Task<CallResult<ContestEditorConfig>> Call()
        {
            // A cache hit skips the repository entirely; Task.FromResult is already complete, so
            // the await returns at once.
            if (sessionDataCache.ContainsContestEditorConfig(server))
            {
                var config = sessionDataCache.GetContestEditorConfig(server);
                return await Task.FromResult(new CallResult<ContestEditorConfig>(config));
            }

            var result = await contestSettingRepository.GetContestEditorConfig();
            // IsLoaded is checked before the objects are read, and only a loaded config is
            // cached, so later calls retry the repository.
            if (!result.IsLoaded)
                return CallResult<ContestEditorConfig>.Empty;
            // Cast throws if an object is not a ContestEditorConfig, and First throws if a loaded
            // result holds no objects; only the first object is used.
            var contestEditorConfig = result.Objects.Cast<ContestEditorConfig>().First();
            // Caching happens before returning, so the next call for this server takes the hit
            // branch.
            sessionDataCache.AddContestEditorConfig(server, contestEditorConfig);

            return new CallResult<ContestEditorConfig>(contestEditorConfig);
        }
    }
}
