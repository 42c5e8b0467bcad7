using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings
{
    /// <summary>
    /// Returns the editor config for one server, loading it from the repository on the first call
    /// and from the session cache afterwards.
    /// </summary>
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
            // A cache hit skips the repository round trip; Task.FromResult only wraps the cached
            // value.
            if (sessionDataCache.ContainsContestEditorConfig(server))
            {
                var config = sessionDataCache.GetContestEditorConfig(server);
                return await Task.FromResult(new CallResult<ContestEditorConfig>(config));
            }

            var result = await contestSettingRepository.GetContestEditorConfig();
            // First() throws if the repository returns no objects, so an empty result fails here
            // before the IsLoaded check.
            var contestEditorConfig = result.Objects.Cast<ContestEditorConfig>().First();
            // The config is cached even when IsLoaded is false, so later calls return it as a hit
            // instead of Empty.
            sessionDataCache.AddContestEditorConfig(server, contestEditorConfig);

            return result.IsLoaded ? new CallResult<ContestEditorConfig>(contestEditorConfig) : CallResult<ContestEditorConfig>.Empty;
        }
    }
}
